/*
 * Part of the validation visitor that checks built-in function calls and dual-head synchronisation
 * calls, folds constant expressions and checks parameter ranges. Each Visit handler returns null
 * and reports problems only through the environment's error logger, so validation keeps going
 * after an error. Argument checks rely on IsArgumentValid and on the data types and constant
 * values stored in the data type and data registries. For that reason an argument expression is
 * visited before its type or value is read. The _inDualHeadStatement flag decides whether a sync
 * call is allowed where it appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.ContextAnalysis {
    public sealed partial class ValidationVisitor : IVisitor {
        /// <summary>
        /// Compares in SI units: the description's bounds are used as SI values and checked against
        /// currentValue.ValueSI. The localized copies only convert those bounds into the value's
        /// own unit for the error message. For example, SI bounds of 0 to 1 with a ValueSI of 1.5
        /// log an out-of-range error. Descriptions without bounds are skipped.
        /// </summary>
        private void CheckParameterRange(bool isActivity, string activityOrProcedureName, string parameterName, IParameterDescription parameterDescription,
                                         SourceBounds bounds, Quantity currentValue) {
            if (!parameterDescription.HasBounds) {
                return;
            }

            var min = (double)parameterDescription.MinValue;
            var max = (double)parameterDescription.MaxValue;

            var localizedMin = new Quantity(UnitPool.GetUnit(currentValue.Unit.UnitSymbol).ConvertFromSI((double)parameterDescription.MinValue),
                currentValue.Unit.UnitSymbol);
            var localizedMax = new Quantity(UnitPool.GetUnit(currentValue.Unit.UnitSymbol).ConvertFromSI((double)parameterDescription.MaxValue),
                currentValue.Unit.UnitSymbol);

            // Both bounds are inclusive, so a value equal to min or max passes.
            if (currentValue.ValueSI < min || currentValue.ValueSI > max) {
                _environment.ErrorLogger.AddArgumentOutOfRangeError
                    (bounds, isActivity, activityOrProcedureName, parameterName, currentValue, localizedMin, localizedMax);
            }
        }

        /// <summary>
        /// Finds the argument by parameter name, visits its expression and returns true only for a
        /// constant it can use. It returns false with an error when a mandatory argument is
        /// missing, silently when an optional one is missing or the type is "Error", and with a
        /// warning when the type is valid but no constant value is known. resultArgument is null in
        /// every false case.
        /// </summary>
        private bool DetermineStringParameterValue(Call call, string argumentName, bool argumentMandatory, out Argument resultArgument) {
            resultArgument = null;

            // If several arguments share the name, only the first one is used.
            Argument argument = call.Arguments.List.FirstOrDefault(p => p.ParameterName.Token.String == argumentName);

            if (argument == null) {
                if(argumentMandatory)
                    _environment.ErrorLogger.AddNoArgumentForMandatoryParameterError(call.Bounds, call.Identifier.Token.String, argumentName);
                return false;             
            }

            // Visiting first lets the expression's data type and value be recorded before the
            // registry lookups below read them.
            argument.ArgumentExpression.Visit(this, null);
            
            var dataType = _dataTypeRegistry.GetDataType(argument.ArgumentExpression);
            if (dataType == "Error") {
                return false;
            }

            if (AbstractSyntaxTree.Type.IsValidType(dataType, SystemDataProvider) && NodeUtils.ValueFrom(argument.ArgumentExpression, _dataRegistry) == null) {
                _environment.ErrorLogger.AddValidatingNodeWarning(argument.ArgumentExpression.Bounds, "Not a constant: No check possible at validation time, errors may result in run time failure.");
                return false;
            }

            resultArgument = argument;
            return true;
        }

        /// <summary>
        /// Folds a constant expression at validation time and turns arithmetic failures into
        /// validation errors instead of exceptions. Division by zero and overflow are reported and
        /// end the method. An infinite result, which is what floating-point division by zero
        /// yields, is also reported as division by zero, and its stored value is cleared so that
        /// later checks do not use it.
        /// </summary>
        private void EvaluateExpression(Expression expression) {
            if (!(expression is IEvaluable))
                return;

            try {
                ((IEvaluable)expression).EvaluateValue();
            } catch (DivideByZeroException) {
                _environment.ErrorLogger.AddDivisionByConstantZeroError(expression.Bounds);
                return;
            } catch (OverflowException) {
                _environment.ErrorLogger.AddOperationOverflowsAtValidationTimeError(expression.Bounds);
                return;
            }

            var value = NodeUtils.ValueFrom(expression, _dataRegistry);
            // Plain doubles and quantities are both checked, quantities through their SI value; &&
            // binds tighter than ||, so each type test guards its own cast.
            if (value is double && double.IsInfinity((double)value) || value is Quantity && double.IsInfinity(((Quantity)value).ValueSI)) {
                _environment.ErrorLogger.AddDivisionByConstantZeroError(expression.Bounds);
                NodeUtils.SetValueOn(expression, null, false, _dataRegistry);
            }
        }

        /// <summary>
        /// Returns true when at least one wait-overlap was counted or when exactly one set-busy was
        /// counted. For example, WaitOverlapCount 0 with SetbusyCount 1 gives true, while
        /// SetbusyCount 0 or 2 on its own gives false.
        /// </summary>
        private static bool DetermineOverlapping(OverlapContextInformation overlapInformation) {
            if (overlapInformation == null)
                throw new ArgumentNullException("overlapInformation");

            if (overlapInformation.WaitOverlapCount >= 1) return true;
            if (overlapInformation.SetbusyCount == 1) return true;

            return false;
        }

        private object VisitCompareStr(Call call, Object statement) {
            CheckCompareStr(call);
            return null;
        }

        /// <summary>
        /// Each block validates one parameter and returns at the first failure, which also skips
        /// the later arguments and the unknown-parameter pass. The two string parameters pass true
        /// for both flags, and the two boolean ones pass false.
        /// </summary>
        private void CheckCompareStr(Call call) {
            {
                Argument arg;
                int pos;
                if (!IsArgumentValid(call, "string1", "String", true, true, out arg, out pos))
                    return;
            }
            {
                Argument arg;
                int pos;
                if (!IsArgumentValid(call, "string2", "String", true, true, out arg, out pos))
                    return;
            }
            {
                Argument arg;
                int pos;
                if (!IsArgumentValid(call, "caseSensitive", "Boolean", false, false, out arg, out pos))
                    return;
            }
            {
                Argument arg;
                int pos;
                if (!IsArgumentValid(call, "trimBlanks", "Boolean", false, false, out arg, out pos))
                    return;
            }

            // Every argument whose name is not in this list gets its own unknown-parameter error;
            // for example, a call with a misspelled caseSensitiv yields one error.
            var parameterList = new List<string> {
                "string1",
                "string2",
                "caseSensitive",
                "trimBlanks"
            };

            foreach (Argument arg in call.Arguments.List) {
                if (parameterList.FirstOrDefault(e => { return e == arg.ParameterName.String; }) == null) {
                    _environment.ErrorLogger.AddNoSuchParameterError(arg.ParameterName.Bounds, call.Identifier.Token.String, arg.ParameterName.Token.String);
                }
            }
        }

        private object VisitFloatToInt(Call call, Object statement) {
            CheckFloatToInt(call);
            return null;
        }

        /// <summary>
        /// Follows the same pattern as CheckCompareStr, with a single Float parameter named value.
        /// </summary>
        private void CheckFloatToInt(Call call) {
            {
                Argument arg;
                int pos;
                if (!IsArgumentValid(call, "value", "Float", true, false, out arg, out pos))
                    return;
            }

            var parameterList = new List<string> {
                "value"
            };

            foreach (Argument arg in call.Arguments.List) {
                if (parameterList.FirstOrDefault(e => { return e == arg.ParameterName.String; }) == null) {
                    _environment.ErrorLogger.AddNoSuchParameterError(arg.ParameterName.Bounds, call.Identifier.Token.String, arg.ParameterName.Token.String);
                }
            }
        }

        /// <summary>
        /// Only records that the script uses a head-execution query; no arguments are checked.
        /// </summary>
        private object VisitIsExecutingOnLeftHead(Call call, Object statement) {
            ContainsCommandIsExecutingOnLeftRightHead = true;
            return null;
        }

        private object VisitIsExecutingOnRightHead(Call call, Object statement) {
            ContainsCommandIsExecutingOnLeftRightHead = true;
            return null;
        }

        /// <summary>
        /// The handlers here only ever set this to true, so it reports whether any head-execution
        /// query call has been visited.
        /// </summary>
        public bool ContainsCommandIsExecutingOnLeftRightHead { get; private set; }
        
        /// <summary>
        /// Reports a use outside a DualHead statement but does not stop there. It then requires a
        /// String key argument, rejects any other parameter, and checks that the key's constant
        /// value is not null or empty.
        /// </summary>
        private object VisitSyncWaitContinue(Call call, bool isSyncWait) {
            if (!_inDualHeadStatement) {
                _environment.ErrorLogger.AddContextError(call.Bounds, "SyncContinue and SyncWait keywords must be within DualHead-Statement."
                                                                       );
            }

            Argument keyArgument;
            int pos;
            if (!IsArgumentValid(call, "key", "String", true, true, out keyArgument, out pos))
                return null;

            foreach (Argument arg in call.Arguments.List) {
                if (arg.ParameterName.String != "key") {
                    _environment.ErrorLogger.AddNoSuchParameterError(arg.ParameterName.Bounds, call.Identifier.Token.String, arg.ParameterName.Token.String);
                } else {
                    // The emptiness check runs once for each argument named key, so a repeated key
                    // argument repeats the error.
                    if (string.IsNullOrEmpty(NodeUtils.ValueToString(keyArgument.ArgumentExpression, _dataRegistry, _dataTypeRegistry))) {
                        _environment.ErrorLogger.AddContextError(arg.ParameterName.Bounds, string.Format("Parameter '{0}' cannot be null or empty", "key"));
                    }
                }
                
            }
            return null;
        }

        /// <summary>
        /// The two checks run independently, so one call can get the context error and parameter
        /// errors together.
        /// </summary>
        private object VisitSyncBothHeads(Call call, Object statement) {
            CheckSyncBothHeadsIsNotWithinDualHeadStatement(call);
            CheckSyncBothHeadsHasNoParameters(call);
            return null;
        }

        private void CheckSyncBothHeadsIsNotWithinDualHeadStatement(Call call) {
            if (_inDualHeadStatement) {
                _environment.ErrorLogger.AddContextError(call.Bounds, "SyncBothHeads cannot be within DualHead-Statement.");
            }
        }

        /// <summary>
        /// SyncBothHeads accepts no parameters, so each argument produces exactly one error.
        /// </summary>
        private void CheckSyncBothHeadsHasNoParameters(Call call) {
            foreach (Argument arg in call.Arguments.List) {
                _environment.ErrorLogger.AddNoSuchParameterError(arg.ParameterName.Bounds, call.Identifier.Token.String, arg.ParameterName.Token.String);
            }
        }

        /// <summary>
        /// True only for an expression element whose registered or predefined type is "None"; a
        /// non-expression element returns false without any type lookup.
        /// </summary>
        private bool IsSetElementOfTypeNone(SetElement p) {
            return
                 p.IsExpression
                && _dataTypeRegistry.GetDataType(p.Expression) == "None";
        }
    }
}
