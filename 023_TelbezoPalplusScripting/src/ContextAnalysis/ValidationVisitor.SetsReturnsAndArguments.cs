/*
 * Validates set literals, return statements and call arguments during context analysis. Problems
 * go to the environment's error logger, and failed declarations get the data type "Error" in the
 * data-type registry. The set checks group elements by computed value, by name or by type string
 * and report every duplicate after the first. CheckSetElement visits an element's expression
 * before reading its registered type, so the registry lookups depend on that visit. Return checks
 * collect return statements from the body and nested if branches, then compare their count,
 * position and type with the procedure kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Identifier = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Identifier;
using IParameterDescription = Telbezo.Palplus.Base.ParameterFramework.IParameterDescription;
using Type = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type;

namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
    public sealed partial class ValidationVisitor : IVisitor
    {
        #region Miscellaneous Methods

        /// <summary>
        /// Reports each element whose constant value equals an earlier element's value. GroupBy
        /// keeps source order inside each group, so Skip(1) leaves the first occurrence unflagged.
        /// For {1, 2, 1, 1} two errors are logged, at the second and third 1, and
        /// dataTypeCorrection becomes "Error" once any duplicate is found.
        /// </summary>
        private void CheckSetConstantStyleUniqueness(Set set, ref string dataTypeCorrection)
        {
            // a elemente with the same value should
            // not be present in multiple.

            foreach (var duplicateConstantElements in set.Elements.List
                .GroupBy(p => NodeUtils.ValueFrom(p.Expression, _dataRegistry))
                .Where(p => p.Count() > 1).Select(s => s.Skip(1)))
            {
                foreach (var duplicatedElement in duplicateConstantElements)
                {
                    _environment.ErrorLogger.AddDuplicateSetElementError(duplicatedElement.Expression.Bounds);
                    dataTypeCorrection = "Error";
                }
            }
        }

        /// <summary>
        /// Only a set made of exactly one expression element typed "None" triggers this, and the
        /// error spans the whole set rather than the element.
        /// </summary>
        private void CheckNoneWithoutType(Set set, ref string dataTypeCorrection)
        {
            if (set.Elements.List.Count == 1 && set.Elements.List[0].IsExpression && _dataTypeRegistry.GetDataType(set.Elements.List[0].Expression) == "None")
            {
                _environment.ErrorLogger.AddNoneWithoutTypeError(set.Bounds);
            }
        }

        /// <summary>
        /// Same duplicate scheme as the value check, but keyed on the value of OptionalName.
        /// Unnamed elements are filtered out first, so they never collide with each other, and
        /// errors point at the name's bounds.
        /// </summary>
        private void CheckSetNamedConstantStyleUniqueness(Set set, ref string dataTypeCorrection)
        {
            // a element should have an unique name or value
            // not the same name or value over and over again.
            foreach (var duplicateEnumElements in set.Elements.List.Where(p => p.OptionalName != null)
                .GroupBy(p => NodeUtils.ValueFrom(p.OptionalName, _dataRegistry))
                .Where(p => p.Count() > 1).Select(s => s.Skip(1)))
            {
                foreach (var duplicatedElement in duplicateEnumElements)
                {
                    _environment.ErrorLogger.AddDuplicateSetElementError(duplicatedElement.OptionalName.Bounds);
                    dataTypeCorrection = "Error";
                }
            }
        }

        /// <summary>
        /// Duplicates are keyed on the type's source string with the default ordinal string
        /// comparison, so "Integer" and "integer" fall into different groups and are not reported
        /// against each other.
        /// </summary>
        private void CheckSetTypeStyleUniqueness(Set set, ref string dataTypeCorrection)
        {
            // a element should have an unique name or value
            // not the same name or value over and over again.
            foreach (var duplicateEnumElements in set.Elements.List.Where(p => p.IsType)
                .GroupBy(p => p.Type.String)
                .Where(p => p.Count() > 1).Select(s => s.Skip(1)))
            {
                foreach (var duplicatedElement in duplicateEnumElements)
                {
                    _environment.ErrorLogger.AddDuplicateSetElementError(duplicatedElement.Type.Bounds);
                    dataTypeCorrection = "Error";
                }
            }
        }

        /// <summary>
        /// The declaration type is read once at the start, so setting the declaration to "Error"
        /// later in this call does not change the comparisons that follow. Most failures return at
        /// once. Failures of the constant-value and enumeration-name checks do not return, so later
        /// checks in the same element can still log errors.
        /// </summary>
        public void CheckSetElement(SetElement element, StorageLocationDeclaration declaration)
        {
            // if it is a declaration, then all of the types need to be
            // correct. this lets enable to change the type of the declaration
            // on its second element for example.
            var declarationDataType = _dataTypeRegistry.GetDataType(declaration);

            if (element.IsExpression)
            {
                // Visiting registers the expression's data type and value, which every lookup
                // below reads.
                element.Expression.Visit(this, null);
                // This Expression should not be a variable declaration, but maybe it is a declaration so that user
                // writes guff but doesn't precede it with PRESERVE
                if (NodeUtils.ValueFrom(element.Expression, _dataRegistry)is Declaration)
                {
                    _environment.ErrorLogger.AddPrecedingKeywordExpectedError(element.Expression.Bounds);
                    _dataTypeRegistry.SetDataType(declaration, "Error");
                    return;
                }

                // When both the declaration and the element are object types, the element is
                // rejected here even if the types match. This runs before the superset comparison,
                // so that comparison never sees object types. The error prefers the name's bounds
                // when a name exists.
                if (Type.IsObjectType(declarationDataType, SystemDataProvider) && Type.IsObjectType(_dataTypeRegistry.GetDataType(element.Expression), SystemDataProvider))
                {
                    _environment.ErrorLogger.AddIncompatibleTypesError(element.OptionalName != null ? element.OptionalName.Bounds : element.Expression.Bounds, declarationDataType, _dataTypeRegistry.GetDataType(element.Expression));
                    _dataTypeRegistry.SetDataType(declaration, "Error");
                    return;
                }

                // A non-constant element is reported but processing continues, so the name and
                // type checks below can add their own errors.
                if (!element.Expression.IsConstantValue)
                {
                    _environment.ErrorLogger.AddConstantValueExpectedError(element.Expression.Bounds);
                    _dataTypeRegistry.SetDataType(declaration, "Error");
                }

                if (element.OptionalName != null)
                {
                    element.OptionalName.Visit(this, null);

                    // A name must resolve to "Enumeration". A name already typed "Error" is let
                    // through, so it gets no extra incompatible-types error here.
                    if (_dataTypeRegistry.GetDataType(element.OptionalName) != "Enumeration" && _dataTypeRegistry.GetDataType(element.OptionalName) != "Error")
                    {
                        _environment.ErrorLogger.AddIncompatibleTypesError(element.OptionalName.Bounds, "Enumeration", _dataTypeRegistry.GetDataType(element.OptionalName));
                        _dataTypeRegistry.SetDataType(declaration, "Error");
                    }
                }

                // The element fits only if the common supertype of the two types is the
                // declaration type itself. If the supertype comes out as the element's wider type,
                // the declaration cannot hold the element and it is rejected.
                if (declarationDataType != OperationTypeChecker.DetermineSuperSetType(_dataTypeRegistry.GetDataType(element.Expression), declarationDataType, SystemDataProvider))
                {
                    _environment.ErrorLogger.AddIncompatibleTypesError(element.Expression.Bounds, declarationDataType, _dataTypeRegistry.GetDataType(element.Expression));
                    _dataTypeRegistry.SetDataType(declaration, "Error");
                    return;
                }
            }
            else if (element.IsType)
            {
                // Type-style elements are checked in this order: the element's type name must be
                // known, then the declaration type, then their compatibility. An unknown element
                // type is therefore reported before the declaration type is examined.
                if (!Type.IsValidType(element.Type.String, SystemDataProvider))
                {
                    _environment.ErrorLogger.AddUnknownDataTypeError(element.Type.Bounds, element.Type.String);
                    _dataTypeRegistry.SetDataType(declaration, "Error");
                    return;
                }

                if (!Type.IsValidType(declarationDataType, SystemDataProvider))
                {
                    _environment.ErrorLogger.AddUnknownDataTypeError(declaration.TypeDenoter.Bounds, declarationDataType);
                    _dataTypeRegistry.SetDataType(declaration, "Error");
                    return;
                }

                if (!Type.IsObjectTypeCompatible(declarationDataType, element.Type.String, SystemDataProvider))
                {
                    _environment.ErrorLogger.AddTypeIncompatibleWithTypeError(element.Bounds, declarationDataType, element.Type.String);
                    _dataTypeRegistry.SetDataType(declaration, "Error");
                    return;
                }
            }
            else
            {
                // An element that is neither expression nor type logs an internal error but leaves
                // the declaration's type unchanged.
                _environment.ErrorLogger.AddInternalError("Unknown type of SetElement");
            }
        }

        /// <summary>
        /// Builds the set text used in value-not-in-set errors. Elements are joined by ", " and a
        /// named element gets " = &lt;name&gt;" appended. Two elements rendering as 1 and 2, the
        /// second named A, give "{ 1, 2 = &lt;A&gt; }".
        /// </summary>
        private string SetToString(List<SetElement> elements)
        {
            var result = new StringBuilder();
            result.Append("{ ");
            var count = elements.Count();
            for (int i = 0; i < count; i++)
            {
                result.Append(NodeUtils.ValueToString(elements[i].Expression, _dataRegistry, _dataTypeRegistry));
                if (elements[i].OptionalName != null)
                {
                    result.Append($" = <{NodeUtils.ValueToString(elements[i].OptionalName, _dataRegistry, _dataTypeRegistry)}>");
                }

                // The separator goes only between elements, so an empty list yields "{  }" with
                // two spaces.
                if (i < count - 1)
                {
                    result.Append(", ");
                }
            }

            result.Append(" }");
            return result.ToString();
        }

        #region Argument Helper Methods

        /// <summary>
        /// Succeeds silently as soon as one allowed object reference matches the argument's type.
        /// Types "None", "Unknown" and "Polymorphic" skip the check entirely. If nothing matches,
        /// including when the list of allowed values is empty, one incompatible-types error lists
        /// all allowed types.
        /// </summary>
        private void CheckObjectTypeCompatibility(IParameterDescription parameterDescription, Argument source)
        {
            var sourceTypedefString = _dataTypeRegistry.GetDataType(source.ArgumentExpression);

            if (sourceTypedefString == "None")
                return;

            if (sourceTypedefString == "Unknown")
                return;

            if (sourceTypedefString == "Polymorphic")
                return;

            // The foreach casts each entry to MachineObjectReference, so entries must be of that
            // type or null; null entries are skipped.
            foreach (MachineObjectReference parameterValueObjRef in parameterDescription.EnumValues.EnumValues)
            {
                if (parameterValueObjRef == null)
                    continue;

                // For a capability reference there are two lookups. If the source type names a
                // capability description, that capability must implement the required one.
                // Otherwise the source type plus "Description" is looked up as a machine-object
                // description, so a type "Arm" is looked up as "ArmDescription". That description
                // must report HasCapability for the reference's DescriptionName.
                if (parameterValueObjRef.IsCapabilityReference)
                {
                    var capdesc = _environment.SystemDataProvider.GetCapabilityDescription(sourceTypedefString);

                    if (capdesc != null)
                    {
                        if (capdesc.Implements(parameterValueObjRef.CapabilityName))
                        {
                            return;
                        }
                    }
                    else
                    {
                        var actualapdesc =
                            _environment.SystemDataProvider.GetMachineObjectDescription(sourceTypedefString + "Description");
                        if (actualapdesc != null && actualapdesc.HasCapability(parameterValueObjRef.DescriptionName))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // check if typedefString filters
                    if (_environment.SystemDataProvider.GetCapabilityDescription(sourceTypedefString) == null &&
                        Type.GetScriptObjectTypeDenoter(parameterValueObjRef.DescriptionName) == sourceTypedefString)
                    {
                        // A plain description reference matches only when the source type is not a
                        // capability name and equals the script type denoter derived from the
                        // reference's description name.
                        return;
                    }
                }
            }

            // Reached only when no entry matched and the source type was not one of the skipped
            // kinds.
            _environment.ErrorLogger.AddIncompatibleTypesError(source.Bounds,
                Helpers.ExtractTypes(parameterDescription.EnumValues.EnumValues),
                sourceTypedefString);
        }

        /// <summary>
        /// A function procedure needs exactly one return, placed as its last non-empty top-level
        /// statement, whose expression is assign-compatible with the declared return type. Any
        /// other procedure gets every collected return reported as not allowed.
        /// </summary>
        private void CheckReturnStatement(ProcedureDeclaration procedure)
        {
            var returnList = new List<ReturnStatement>();
            CollectReturnStatements(procedure.StatementBody.Statements.List, returnList);

            // check for allowed return values
            if (procedure.IsFunctionProcedure)
            {
                // need to get this before olr below else we lose the declaration with the returnvalue type ... 
                procedure.Heading.FormalParameterSection.OptionalReturnType.Visit(this, null);
                var returnType = _dataTypeRegistry.GetDataType(procedure.Heading.FormalParameterSection.OptionalReturnType);

                // With no return at all, only the missing-return error is reported and the
                // remaining checks are skipped.
                if (returnList.Count == 0)
                {
                    _environment.ErrorLogger.AddMandatoryReturnStatementMissingError(procedure.StatementBody.Bounds);
                    return;
                }
                // With several returns, all but the last collected one are reported. For returns
                // in a then branch, an else branch and at the end, three are collected and the
                // first two are flagged.
                if (returnList.Count > 1)
                {
                    ComplainExcessReturnStatements(returnList, 1, true);
                }

                // last statement must be return statement
                var lastStatements = procedure.StatementBody.Statements.List.Where(s => !(s is EmptyStatement));
                // Last() cannot throw here: a non-empty returnList means the body holds at least a
                // ReturnStatement or an IfStatement, and neither is an EmptyStatement. A return
                // nested only inside a trailing if leaves that IfStatement last, so this error is
                // raised.
                if (!(lastStatements.Last() is ReturnStatement))
                {
                    _environment.ErrorLogger.AddLastStatementIsNotAReturnStatementError(lastStatements.Last().Bounds);
                    return;
                }

                // check return value
                var expression = returnList.Last().Expression;
                // Collection runs in source order and the last top-level statement is a return, so
                // returnList.Last() is that statement. An expression already typed "Error" is not
                // checked again.
                var expressionType = _dataTypeRegistry.GetDataType(expression);

                if (expressionType != "Error" && !OperationTypeChecker.IsAssignCompatible(returnType, expressionType, SystemDataProvider))
                {
                    _environment.ErrorLogger.AddIncompatibleTypesError(expression.Bounds, returnType, expressionType);
                    return;
                }
            }
            else
            {
                // Zero returns are allowed here, so every collected return is reported.
                if (returnList.Count > 0)
                {
                    ComplainExcessReturnStatements(returnList, 0, false);
                }
            }
        }

        /// <summary>
        /// Descends only into the then and else lists of if statements. Returns inside statements
        /// of any other kind are not collected.
        /// </summary>
        private static void CollectReturnStatements(IEnumerable<Statement> list, List<ReturnStatement> returnList)
        {
            foreach (var statement in list)
            {
                if (statement is IfStatement)
                {
                    var ifStatement = (IfStatement)statement;
                    CollectReturnStatements(ifStatement.ThenStatements.List, returnList);
                    if (ifStatement.OptionalElseStatements != null)
                    {
                        CollectReturnStatements(ifStatement.OptionalElseStatements.List, returnList);
                    }
                }
                else if (statement is ReturnStatement)
                {
                    var returnExpression = (ReturnStatement)statement;
                    returnList.Add(returnExpression);
                }
            }
        }

        /// <summary>
        /// Flags the first list.Count minus allowedReturnStatementsCount entries. With 3 returns
        /// and 1 allowed, indices 0 and 1 are flagged; with 0 allowed, every entry is. The flag
        /// chooses between the excess message and the not-allowed message.
        /// </summary>
        private void ComplainExcessReturnStatements(List<ReturnStatement> list, int allowedReturnStatementsCount,
            bool returnStatmentsAllowed)
        {
            for (int i = 0; i < list.Count - allowedReturnStatementsCount; i++)
            {
                if (returnStatmentsAllowed)
                {
                    _environment.ErrorLogger.AddExcessReturnStatementFoundError(list[i].Bounds);
                }
                else
                {
                    _environment.ErrorLogger.AddReturnStatementNotAllowedError(list[i].Bounds);
                }
            }
        }

        /// <summary>
        /// Returns false only when the argument's constant value breaks the parameter's range or
        /// set and the parameter's type is numeric or a quantity; other types pass without an
        /// error. A parameter with neither a range nor a set passes, and so does an argument with
        /// no computable value.
        /// </summary>
        private bool IsArgumentInProcedureParameterSubset(Argument argument, string procedureName)
        {
            // range and set checks
            var correspondingFormalParameter = _dataRegistry.ArgumentParameters[argument.Id];
            var valueToBeChecked = NodeUtils.ValueFrom(argument.ArgumentExpression, _dataRegistry);

            if ((correspondingFormalParameter.OptionalRange == null && correspondingFormalParameter.OptionalSet == null) || valueToBeChecked == null)
            {
                return true;
            }

            var parameterDeclarationDataType = _dataTypeRegistry.GetDataType(correspondingFormalParameter);

            if (correspondingFormalParameter.OptionalRange != null)
            {
                var rangeValues = _dataRegistry.GetRangeValues(correspondingFormalParameter.OptionalRange);

                // Both bounds are inclusive: for the range 1..10, the value 10 passes and 11
                // fails.
                if ((bool)OperationExecutor.Do(Operation.LessThan, valueToBeChecked, rangeValues.LowValue, SystemDataProvider)
                    || (bool)OperationExecutor.Do(Operation.GreaterThan, valueToBeChecked, rangeValues.HighValue, SystemDataProvider))
                {
                    if (Type.IsNumericType(parameterDeclarationDataType) || Type.IsQuantityType(parameterDeclarationDataType))
                    {
                        _environment.ErrorLogger.AddArgumentOutOfRangeError(argument.ArgumentExpression.Bounds, false,
                            procedureName, argument.ParameterName.String, valueToBeChecked, rangeValues.LowValue,
                            rangeValues.HighValue);
                        return false;
                    }
                }
            }

            // A range failure returns early, so the set is examined only after the range check has
            // passed or was absent.
            if (correspondingFormalParameter.OptionalSet != null)
            {
                var set = correspondingFormalParameter.OptionalSet;

                // for the matching we use the argument expression not the value
                if (!NodeUtils.GetSetElementsMatchingExpression(set, argument.ArgumentExpression, _dataRegistry).Any())
                {
                    if (Type.IsNumericType(parameterDeclarationDataType) || Type.IsQuantityType(parameterDeclarationDataType))
                    {
                        _environment.ErrorLogger.AddValueNotInSetError(argument.ArgumentExpression.Bounds, NodeUtils.ValueToString(argument.ArgumentExpression, _dataRegistry, _dataTypeRegistry),
                            SetToString(set.Elements.List));
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        #region Call Argument Helper Methods

        /// <summary>
        /// Returns true at the first non-null entry that matches, either by capability or by exact
        /// description name. Entries that are neither kind of reference are ignored, and an empty
        /// list gives false.
        /// </summary>
        private static bool IsObjectOrObjectTypeCompatible(IParameterDescription<MachineObjectReference> parameterDescription, IMachineObjectDescriptionData candidate)
        {
            foreach (var enumValue in parameterDescription.EnumValues.EnumValues)
            {
                if (enumValue == null)
                    continue;

                if (enumValue.IsCapabilityReference)
                {
                    if (candidate.HasCapability(enumValue.CapabilityName))
                    {
                        return true;
                    }
                }
                else if (enumValue.IsDescriptionReference)
                {
                    if (candidate.Name == enumValue.DescriptionName)
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Each argument must be named, must name a known parameter and may name it only once. The
        /// first use is recorded and later uses are reported. After the loop, every mandatory
        /// parameter missing from the recorded names is reported at the call identifier.
        /// </summary>
        private bool CheckArguments(Call call, IEnumerable<string> allParameters, IEnumerable<string> mandatoryParameters)
        {
            bool returnValue = true;

            var usedParameters = new List<string>();

            for (int i = 0; i < call.Arguments.List.Count; i++)
            {
                var argument = call.Arguments.List[i];

                // argument exists?
                if (!argument.IsNamedArgument())
                {
                    _environment.ErrorLogger.AddNamedArgumentExpectedError(argument.Bounds);
                }
                else
                {
                    //parameter exists? 
                    if (allParameters.Contains(argument.ParameterName.Token.String))
                    {
                        // Parameter doppelt belegt?
                        if (usedParameters.Contains(argument.ParameterName.Token.String))
                        {
                            _environment.ErrorLogger.AddMultipleUsedParameterError(argument.ParameterName.Bounds, argument.ParameterName.Token.String);
                            returnValue = false;
                        }
                        else
                        {
                            usedParameters.Add(argument.ParameterName.Token.String);
                        }
                    }
                    else
                    {
                        _environment.ErrorLogger.AddNoSuchParameterError(argument.ParameterName.Bounds, call.Identifier.Token.String,
                            argument.ParameterName.Token.String);
                        returnValue = false;
                    }
                }
            }

            // mandatory parameter used?
            foreach (var mandatoryParameter in mandatoryParameters)
            {
                if (!usedParameters.Contains(mandatoryParameter))
                {
                    _environment.ErrorLogger.AddNoArgumentForMandatoryParameterError(call.Identifier.Bounds, call.Identifier.Token.String, mandatoryParameter);
                    returnValue = false;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Exactly one argument must carry parameterName; zero or several return false without
        /// logging anything. A non-identifier expression typed Integer, Float or Time quantity is
        /// accepted with variableName left null. Anything else must be an identifier expression,
        /// whose name is returned through variableName.
        /// </summary>
        private bool CheckTimeArgument(Call call, string parameterName, out string variableName)
        {
            variableName = null;

            var durationArgument = call.Arguments.List.Where(p => p.ParameterName.Token.String == parameterName);
            if (durationArgument.Count() != 1)
            {
                return false;
            }

            // its ok to be a expression
            var testType = durationArgument.ElementAt(0).ArgumentExpression;
            testType.Visit(this, null);

            var testType1 = _dataTypeRegistry.GetDataType(testType);

            // Identifier expressions skip the type test and take the variable path below, so any
            // identifier is accepted whatever its type. A non-identifier of another type makes the
            // as-cast below yield null, and the error is logged.
            if (!(testType is IdentifierExpression))
            {
                if (testType1 == "Integer" || testType1 == "Float" || (NodeUtils.IsQuantityType(testType, _dataTypeRegistry) && testType1 == "Time"))
                {
                    return true;
                }
            }


            // but it has to be an variable
            var parameterExpression = (durationArgument.ElementAt(0).ArgumentExpression) as IdentifierExpression;
            if (parameterExpression != null)
            {
                parameterExpression.Visit(this, null);
                variableName = parameterExpression.Literal.Token.String;
            }

            if (variableName == null)
            {
                _environment.ErrorLogger.AddOverlapParameterIsExpression(durationArgument.ElementAt(0).ArgumentExpression.Bounds,
                    call.Identifier.Token.String);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The parameter type decides how the bounds are converted. For "Float" the int value is
        /// widened to double before comparing. Any other type logs a not-implemented error, and a
        /// description without bounds checks nothing. With bounds 0..100 and the value 150, one
        /// out-of-range error is logged.
        /// </summary>
        private void CheckParameterRange(bool isActivity, string activityName, string parameterName, string parameterType, IParameterDescription parameterDescription, SourceBounds bounds, int currentValue)
        {
            if (!parameterDescription.HasBounds)
                return;

            switch (parameterType)
            {
                case "Integer":
                    {
                        var minValue = (int)parameterDescription.MinValue;
                        var maxValue = (int)parameterDescription.MaxValue;

                        if (currentValue < minValue || currentValue > maxValue)
                        {
                            _environment.ErrorLogger.AddArgumentOutOfRangeError(bounds, isActivity, activityName, parameterName, currentValue, minValue,
                                maxValue);
                        }
                    }
                    break;
                case "Float":
                    {
                        var minValue = (double)parameterDescription.MinValue;
                        var maxValue = (double)parameterDescription.MaxValue;

                        if (currentValue < minValue || currentValue > maxValue)
                        {
                            _environment.ErrorLogger.AddArgumentOutOfRangeError(bounds, isActivity, activityName, parameterName, currentValue, minValue,
                                maxValue);
                        }
                    }
                    break;
                default:
                    _environment.ErrorLogger.AddNotImplementedError(bounds, "Type not supported");
                    break;
            }
        }

        /// <summary>
        /// Parameter Range Check für Quantity
        /// </summary>
        private void CheckParameterRange(bool isActivity, string activityOrProcedureName, string parameterName, IParameterDescription parameterDescription, SourceBounds bounds, double currentValue)
        {
            if (!parameterDescription.HasBounds)
                return;

            // Bounds are always read as doubles for quantities and are inclusive, so a value equal
            // to the minimum or maximum passes.
            var minValue = (double)parameterDescription.MinValue;
            var maxValue = (double)parameterDescription.MaxValue;

            if (currentValue < minValue || currentValue > maxValue)
            {
                _environment.ErrorLogger.AddArgumentOutOfRangeError(
                    bounds,
                    isActivity,
                    activityOrProcedureName,
                    parameterName,
                    currentValue,
                    minValue,
                    maxValue);
            }
        }

        #endregion

        #endregion
    }
}
