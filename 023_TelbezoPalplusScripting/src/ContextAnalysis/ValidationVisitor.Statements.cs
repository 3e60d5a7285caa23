/*
 * Validates the statement and scheduler-declaration nodes of a script syntax tree. It resolves
 * names through the identification table and records results in shared registries: data types,
 * values and qualified names, call kinds and return types. Problems go to the environment's error
 * logger. The for, exception-handling and pausable section trackers are entered and left around
 * their blocks, so nested checks such as the Sync commands can see where they are. Scheduler
 * directives depend on `_assignedParameterDeclarations`, which `VisitIdentifierExpression` fills
 * when it is handed the directive as its argument. Their resolved values are stored in the
 * environment's scheduler declarations.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries;

namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
    public sealed partial class ValidationVisitor : IVisitor
    {
        /// <summary>
        /// Checks one scheduler directive. It looks up the supported directive by name, resolves
        /// the declared type and checks it against the directive's value type. It then visits the
        /// initializer so that its value container is filled, copies that value onto the
        /// declaration and records name and value in the environment's scheduler declarations.
        /// </summary>
        public object VisitSchedulerDeclaration(SchedulerDirectiveDeclaration declaration, object argument)
        {
            var name = declaration.Name.Token.String;
            ISchedulerDirective directive;
            // An unknown directive name is only a warning, and the declaration then gets no data
            // type, value or qualified name.
            if (!SchedulerDeclarations.SupportedSchedulerDirectives.TryGetValue(name, out directive))
            {
                _environment.ErrorLogger.AddSchedulerDeclarationNotSupportedWarning(declaration.Bounds, name);
                return null;
            }

            var dataType = _dataTypeRegistry.GetDataType(declaration.TypeDenoter);
            var expectedDataType = directive.ValueType.Name;

            // A "Dummy" declared type with a bare identifier as initializer takes the type of the
            // identifier's declaration instead. For example, a directive initialized with a
            // parameter name gets that parameter's type. If the name does not resolve, dataType
            // stays "Dummy" and the compatibility check below decides.
            if (dataType.Equals("Dummy") && (declaration.Initializer is IdentifierExpression))
            {
                var variableName = ((IdentifierExpression)(declaration.Initializer)).Literal.Token.String;
                var assignedDeclaration = _identificationTable.Retrieve(variableName);
                if (assignedDeclaration != null)
                {
                    dataType = _dataTypeRegistry.GetDataType(assignedDeclaration.TypeDenoter);
                }
            }

            // On a type mismatch the method returns before the initializer is visited, so no value
            // or qualified name is registered for this declaration.
            if (!OperationTypeChecker.IsAssignCompatible(expectedDataType, dataType, SystemDataProvider))
            {
                _environment.ErrorLogger.AddIncompatibleTypesError(declaration.Bounds, expectedDataType, dataType, name);
                return null;
            }
            _dataTypeRegistry.SetDataType(declaration, dataType);

            // The declaration is passed as the visitor argument so that a constant-valued
            // identifier initializer records itself in `_assignedParameterDeclarations` under this
            // directive.
            declaration.Initializer.Visit(this, declaration);
            var containerOfDeclaration = _dataRegistry.RetrieveNodeValueContainer(declaration);
            var containerOfInitializer = _dataRegistry.RetrieveNodeValueContainer(declaration.Initializer);

            // The declaration inherits both the value and the flag saying whether it derives only
            // from constants.
            containerOfDeclaration.SetNewValue(containerOfInitializer.Value, containerOfInitializer.DerivesFromConstantValues);

            var qualifiedName = _variableHelper.GetQualifiedName(declaration);
            _dataRegistry.SetQualifiedName(declaration, qualifiedName);

            // The initializer's value has to be read after the visit above, because the visit is
            // what fills the container.
            object value = containerOfDeclaration.Value;
            if (value == null) //if value is still a storage location declaration, it can only be a global parameter value because of TypeDenoter.
            {
                //will be overwritten if the parameter is a writing one
                value = _assignedParameterDeclarations[declaration];
            }

            // The first directive with a given name is simply recorded. Only later ones reach the
            // duplicate handling below.
            if (!_environment.SchedulerDeclarations.IsDefined(name))
            {
                _environment.SchedulerDeclarations.Add(name, value);
                return null;
            }

            //Check if the declault parameters section already added the declaration to the schduler declarations.
            var parameter = _assignedParameterDeclarations[declaration] as StorageLocationDeclaration;
            if (parameter == null) //If the assigned declaration is not a storage location declaration, the scheduler declaration has already been added twice. -> Error AWI-1213.
            {
                // The current declaration's value overwrites the earlier one before the duplicate
                // warning is logged.
                _environment.SchedulerDeclarations.AddOrUpdate(name, NodeUtils.ValueFrom(declaration, _dataRegistry));
                _environment.ErrorLogger.AddSchedulerDeclarationAlreadyDefinedWarning(declaration.Bounds, name);
                return null;
            }

            //This declaration was already added to the schdeuler decalrations when the default parameter values got visited.
            var parameterName = _dataRegistry.GetQualifiedName(parameter);
            // The value is refreshed only when the description container knows the parameter and
            // the environment's parameter list contains an entry with the same qualified name.
            // Otherwise the value recorded earlier stays.
            if (_environment.DescriptionContainer.HasParameter(parameterName) && _environment.Parameters.Any(p => p.Name == parameterName))
            //This means the parameter is defined in the config (has a value assigned, etc.)
            {
                var newValue = _environment.GetValue<bool>(parameterName);

                _environment.SchedulerDeclarations.AddOrUpdate(name, newValue); //Update the value of the scheduler declaration to match the value of the parameter.
            }
            return null;
        }

        /// <summary>
        /// Directives are visited in source order with a null argument. The order matters because
        /// only a later directive with an already used name reaches the duplicate branch of
        /// `VisitSchedulerDeclaration`.
        /// </summary>
        public object VisitSchedulerDeclarationSection(SchedulerDeclarationSection declaration, object argument)
        {
            foreach (var schedulerDeclaration in declaration.SchedulerDeclarations.List)
            {
                schedulerDeclaration.Visit(this, null);
            }
            return null;
        }

        /// <summary>
        /// Returns null without visiting anything in the body.
        /// </summary>
        public object VisitSingleCallStatementBody(SingleCallStatementBody body, object argument)
        {
            return null;
        }

        /// <summary>
        /// Each statement is visited first, because its call type is registered during the visit. A
        /// call whose type includes the Function flag and stands alone as a statement then gets a
        /// warning that its result is unused. For example, Allocate is registered as `BuiltIn |
        /// Function`, so a bare `Allocate(...)` statement warns.
        /// </summary>
        public object VisitStatementBody(StatementBody body, object argument)
        {
            foreach (var statement in body.Statements.List)
            {
                statement.Visit(this, null);

                var call = statement as Call;
                if (call != null && _callDataRegistry.IsCallOfType(call, CallType.Function))
                {
                    _environment.ErrorLogger.AddReturnValueUnusedWarning(call.Bounds, call.Identifier.String);
                }
            }
            return null;
        }

        /// <summary>
        /// Dispatches on the exact, case-sensitive call name. Each built-in branch registers the
        /// call type before running its handler, and value-returning built-ins also register a
        /// return data type. Any name not matched here falls through to activity or procedure
        /// resolution.
        /// </summary>
        public object VisitCall(Call call, object argument)
        {
            if (call.Identifier.Token.String == "SetStatus")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                return VisitSetStatus(call, argument);
            }
            if (call.Identifier.Token.String == "IsDo")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                return VisitSetStatus(call, argument);
            }
            if (call.Identifier.Token.String == "WaitOverlap")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                return VisitWaitoverlap(call, argument);
            }
            if (call.Identifier.Token.String == "SetBusy")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                return VisitSetbusy(call, argument);
            }
            // Allocate is both built-in and a function. Its handler must return a boxed bool,
            // because the result is cast directly.
            if (call.Identifier.Token.String == "Allocate")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn | CallType.Function);
                if ((bool)VisitAllocate(call, argument))
                {
                    // A successful check yields an "Integer" result, and a failed one yields
                    // "Error". Type checks elsewhere skip "Error" types, so only one message is
                    // reported.
                    _returnValueRegistry.SetReturnDataType(call, "Integer");
                }
                else
                {
                    _returnValueRegistry.SetReturnDataType(call, "Error");
                }
                return null;
            }
            if (call.Identifier.Token.String == "Release")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                return VisitRelease(call, argument);
            }
            if (call.Identifier.Token.String == "WaitForCdsReady")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                return VisitWaitForCdsReady(call, argument);
            }
            if (call.Identifier.Token.String == "ChangeLiquid")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                return VisitChangeLiquid(call, argument);
            }
            if (call.Identifier.Token.String == "Invoke")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                return VisitInvoke(call, argument);
            }
            if (call.Identifier.Token.String == "CompareStr")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                // The return type is registered before the handler runs, so it is set even if the
                // handler reports errors.
                _returnValueRegistry.SetReturnDataType(call, "Integer");
                return VisitCompareStr(call, argument);
            }
            // The three rounding names share one handler and all yield "Integer".
            if (call.Identifier.Token.String == "Floor" ||
                call.Identifier.Token.String == "Ceil" ||
                call.Identifier.Token.String == "Round")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                _returnValueRegistry.SetReturnDataType(call, "Integer");
                return VisitFloatToInt(call, argument);
            }
            if (call.Identifier.Token.String == "IsExecutingOnLeftHead")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                _returnValueRegistry.SetReturnDataType(call, "Boolean");
                return VisitIsExecutingOnLeftHead(call, argument);
            }
            if (call.Identifier.Token.String == "IsExecutingOnRightHead")
            {
                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                _returnValueRegistry.SetReturnDataType(call, "Boolean");
                return VisitIsExecutingOnRightHead(call, argument);
            }
            if (call.Identifier.Token.String == "SyncWait")
            {
                // Sync commands are rejected inside exception handlers and for loops. On
                // rejection, no call type or return type is registered for the call.
                if (ReportErrorInForStatementOrExceptionHandling(call.Bounds, call.Identifier.Token.String))
                {
                    return null;
                }

                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                _returnValueRegistry.SetReturnDataType(call, "Boolean");
                // The bool passed as the argument selects the wait variant (true) or the continue
                // variant (false) of the shared handler, instead of passing the visitor argument
                // through.
                return VisitSyncWaitContinue(call, true);
            }
            if (call.Identifier.Token.String == "SyncContinue")
            {
                if (ReportErrorInForStatementOrExceptionHandling(call.Bounds, call.Identifier.Token.String))
                {
                    return null;
                }

                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                _returnValueRegistry.SetReturnDataType(call, "Boolean");
                return VisitSyncWaitContinue(call, false);
            }
            if (call.Identifier.Token.String == "SyncBothHeads")
            {
                if (ReportErrorInForStatementOrExceptionHandling(call.Bounds, call.Identifier.Token.String))
                {
                    return null;
                }

                _callDataRegistry.RegisterCallType(call, CallType.BuiltIn);
                _returnValueRegistry.SetReturnDataType(call, "Boolean");
                return VisitSyncBothHeads(call, argument);
            }
            return VisitActivityOrProcedure(call);
        }

        /// <summary>
        /// Returns true after logging the first context that applies. The exception-handling
        /// context is checked first, so a call inside both kinds of section gets only the
        /// exception-handling message. Both flags depend on the `ReportBlockEntered` and
        /// `ReportBlockLeft` pairs in `VisitExceptionHandler` and `VisitForStatement`.
        /// </summary>
        private bool ReportErrorInForStatementOrExceptionHandling(SourceBounds bounds, string commandName)
        {
            if (_exceptionHandlingSection.CurrentlyWithinSection)
            {
                _environment.ErrorLogger.AddContextError(bounds, $"Keyword {commandName} must not be used within the exception handling section.");
                return true;
            }
            if (_forSection.CurrentlyWithinSection)
            {
                _environment.ErrorLogger.AddContextError(bounds, $"{commandName} cannot be within For-statement.");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resolves the name against both the script's declarations and the system's activity
        /// descriptions. Exactly one of the two must exist: neither gives a resolve error, both
        /// give an ambiguity error, only a declaration leads to the procedure path, and only a
        /// description leads to the activity path.
        /// </summary>
        private object VisitActivityOrProcedure(Call call)
        {
            var activityNameCandidate = call.Identifier.Token.String;  // is this an activity or a procedure?
            var declarationFound = _identificationTable.Retrieve(activityNameCandidate);
            var descriptionFound = _environment.SystemDataProvider.GetActivityDescription(activityNameCandidate, true);

            // The lookup result is stored per call id even when it is null, so later stages can
            // read it without looking it up again.
            _callDataRegistry.ActivityDescriptions[call.Id] = descriptionFound;

            bool declarationExists = declarationFound != null;
            bool descriptionExists = descriptionFound != null;

            if (!descriptionExists && declarationFound == null)
            {
                _environment.ErrorLogger.AddCannotResolveSymbolError(call.Identifier.Bounds, activityNameCandidate);
                return null;
            }
            if (descriptionExists && declarationExists)
            {
                _environment.ErrorLogger.AddActivityAndProcedureExistError(call.Identifier.Bounds);
                return null;
            }
            if (!descriptionExists) return VisitDeclaration(call, declarationFound);
            return VisitActivity(call);
        }

        /// <summary>
        /// Only procedure declarations are callable. Any other declaration, such as a variable,
        /// gives a "statement required" error.
        /// </summary>
        private object VisitDeclaration(Call call, Declaration declaration)
        {
            var procedureDeclaration = declaration as ProcedureDeclaration;
            if (procedureDeclaration == null)
            {
                _environment.ErrorLogger.AddStatementRequiredError(call.Identifier.Bounds);
                return null;
            }
            // The procedure is registered per call id before the Program check, so a rejected call
            // to a Program still keeps this entry.
            _callDataRegistry.ProcedureDeclarations[call.Id] = procedureDeclaration;

            if (procedureDeclaration is Program)
            {
                _environment.ErrorLogger.AddProgramNotCallableError(call.Identifier.Bounds);
                return null;
            }

            // Function procedures carry the Function flag, which lets `VisitStatementBody` warn
            // when such a call's result is ignored.
            var callType = procedureDeclaration.IsFunctionProcedure ? CallType.Procedure | CallType.Function : CallType.Procedure;
            _callDataRegistry.RegisterCallType(call, callType);

            this.CallProcedure(call);
            return null;
        }

        /// <summary>
        /// Validates an activity call.
        /// Activity calls with return values are registerd as Functions.
        /// It is allowed to ignore a function's return value.
        /// The type of the return value has been assigned automatically when the activity description was being assigned. 
        /// </summary>
        private object VisitActivity(Call call)
        {
            // The description is fetched again without the extra flag used in
            // `VisitActivityOrProcedure`. If this lookup returns null, only a warning is logged
            // and the call is registered as a plain Activity.
            var activityDescription = _environment.SystemDataProvider.GetActivityDescription(call.Identifier.Token.String);
            if (activityDescription == null)
            {
                _environment.ErrorLogger.AddActivityUnavailableWarning(call.Identifier.Bounds, call.Identifier.Token.String);
            }

            // An activity with at least one output parameter description becomes `Activity |
            // Function`, and one with none stays a plain Activity.
            var callType = activityDescription != null && activityDescription.OutputParameterDescriptions.Any() ? CallType.Activity | CallType.Function : CallType.Activity;
            _callDataRegistry.RegisterCallType(call, callType);
            this.CallActivity(call);
            return null;
        }

        /// <summary>
        /// Checks a for loop. The loop enters the for section so that nested Sync and dual-head
        /// statements are rejected. It checks that the start and end values are Integer-compatible
        /// and that any step is a nonzero integer constant. It warns when known bounds mean the
        /// body can never run, then visits the body and leaves the section.
        /// </summary>
        public object VisitForStatement(
            ForStatement forStatement,
            object argument
        )
        {
            _forSection.ReportBlockEntered();

            //Checks Type of Assignment (expression)
            forStatement.Assignment.Visit(this, null);
            var assignmentExpression = forStatement.Assignment.Expression;

            var assignmentType = _dataTypeRegistry.GetDataType(assignmentExpression);
            // Types that are already "Error" are skipped so that one fault does not produce a
            // second message.
            if (!OperationTypeChecker.IsAssignCompatible("Integer", assignmentType, SystemDataProvider) && (assignmentType != "Error"))
            {
                _environment.ErrorLogger.AddWrongTypeError(
                     assignmentExpression.Bounds,
                     assignmentType,
                     "Integer"
                 );
            }

            //Checks Type of High-Statement (expression)
            var highExpression = forStatement.HighExpression;
            highExpression.Visit(this, null);
            var highExpressionType = _dataTypeRegistry.GetDataType(highExpression);
            if (!OperationTypeChecker.IsAssignCompatible("Integer", highExpressionType, SystemDataProvider) && (highExpressionType != "Error"))
            {
                _environment.ErrorLogger.AddWrongTypeError(
                     highExpression.Bounds,
                     highExpressionType,
                     "Integer"
                 );
            }

            //Checks the determined value of the stepping expression
            var stepExpression = forStatement.OptionalStepExpression;
            // The step is optional. When present it must have type Integer and be a constant, and
            // a constant zero is an error.
            if (stepExpression != null)
            {
                stepExpression.Visit(this, null);
                var stepExpressionValue = NodeUtils.ValueFrom(stepExpression, _dataRegistry);
                var stepExpressionType = _dataTypeRegistry.GetDataType(stepExpression);
                if (stepExpressionType == "Integer")
                {
                    if (stepExpression.IsConstantValue)
                    {
                        // The cast relies on an "Integer" typed constant holding a boxed int, and
                        // it is skipped when no value was determined.
                        if (stepExpressionValue != null && (int)stepExpressionValue == 0)
                        {
                            _environment.ErrorLogger.AddForLoopStepValueZeroError(stepExpression.Bounds);
                        }
                    }
                    else //Non-constant Value-Expression in the For-Statement
                    {
                        _environment.ErrorLogger.AddConstantValueExpectedError(stepExpression.Bounds);
                    }
                }
                else if (stepExpressionType != "Error")
                {
                    _environment.ErrorLogger.AddWrongTypeError(
                         stepExpression.Bounds,
                         stepExpressionType,
                         "Integer"
                     );
                }
            }

            //Checks if there are type-conflicts between the expression types
            if (
                   assignmentType == "Integer"
                && highExpressionType == "Integer"
                && NodeUtils.ValueFrom(assignmentExpression, _dataRegistry) != null
                && NodeUtils.ValueFrom(highExpression, _dataRegistry) != null
            )
            {
                // This runs only when both bounds are Integer and have known values. For example,
                // start 10 and end 1 with no step use step 1; since 10 > 1, a non-execution
                // warning is logged. Start 1 and end 10 with step -1 also warn.
                var high = (int)NodeUtils.ValueFrom(
                    highExpression,
                    _dataRegistry
                );
                var low = (int)NodeUtils.ValueFrom(
                    assignmentExpression,
                    _dataRegistry
                );
                // A null value means the step is unknown, for example a non-constant step, and
                // then no non-execution check is made.
                int? value = null;

                if (stepExpression == null)
                {
                    //0 ist bereits im Error abgefangen, ich übernehme hier einfach die Standardschrittweite ohne Error Log
                    value = 1; //wenn stepExpression gleich Null ist also der Step-Befehl fehlt
                }
                else
                {
                    var temp = NodeUtils.ValueFrom(
                                stepExpression,
                                _dataRegistry
                                );
                    if (temp != null)
                    {
                        value = (int)temp;
                    }
                }

                // A zero step falls into neither branch, since it was already reported as an error
                // above.
                if (value != null)
                {
                    if (value > 0)
                    {
                        if (low > high)
                        {
                            _environment.ErrorLogger.AddForLoopNonExecutionWarning(
                                forStatement.Assignment.Variable.Bounds,
                                low,
                                high,
                                (int)value
                                );
                        }
                    }
                    else if (value < 0)
                    {
                        if (low < high)
                        {
                            _environment.ErrorLogger.AddForLoopNonExecutionWarning(
                                forStatement.Assignment.Variable.Bounds,
                                low,
                                high,
                                (int)value
                                );
                        }
                    }
                }
            }

            //Checks Statements in the For-Loop
            if (forStatement.Statements != null)
            {
                // Body statements are visited with a null argument after all header checks, while
                // the for section is still entered.
                foreach (var s in forStatement.Statements.List)
                {
                    s.Visit(
                        this,
                        null
                    );
                }
            }

            // Leaving the section must mirror the entry at the start, or statements after the loop
            // would still count as inside a for statement.
            _forSection.ReportBlockLeft();

            return null;
        }

        /// <summary>
        /// Validates if-statement.
        /// </summary>
        public object VisitIfStatement(IfStatement ifStatement, object argument)
        {
            // The guard must be "Boolean". A guard of type "Error" passes silently so the fault is
            // reported only once.
            ifStatement.GuardExpression.Visit(this, null);
            var conditionType = _dataTypeRegistry.GetDataType(ifStatement.GuardExpression);
            if (conditionType != "Boolean" && conditionType != "Error")
            {
                _environment.ErrorLogger.AddIncompatibleTypesError(ifStatement.GuardExpression.Bounds, "Boolean", conditionType);
                // On a wrong guard type the method returns before the then and else branches are
                // visited, so nothing inside them is validated for this statement.
                return null;
            }

            ifStatement.ThenStatements.Visit(this, null);
            if (ifStatement.OptionalElseStatements != null)
            {
                ifStatement.OptionalElseStatements.Visit(this, null);
            }
            return null;
        }

        /// <summary>
        /// Validates variable assignment.
        /// </summary>
        public object VisitAssignment(Assignment assignment, object argument)
        {
            // The assignment target is resolved by name through the identification table.
            var assignee = _identificationTable.Retrieve(assignment.Variable.Name.Token.String);

            if (assignee == null)
            {
                _environment.ErrorLogger.AddCannotResolveSymbolError(assignment.Variable.Name.Bounds, assignment.Variable.Name.Token.String);
                return null;
            }

            // Read-only targets are rejected before the right-hand side is visited.
            if (assignee.IsReadOnly)//read-only variables are not assignable.
            {
                _environment.ErrorLogger.AddCannotBeUsedAsAnAssignmentTargetError(assignment.Variable.Name.Bounds, assignment.Variable.Name.Token.String);
                return null;
            }

            // The resolved declaration is stored under the variable node's id. `VisitVariable`
            // later reads this entry, and without it that lookup would fail.
            _dataRegistry.Declarations[assignment.Variable.Id] = assignee;

            assignment.Expression.Visit(this, null);
            var assignmentType = _dataTypeRegistry.GetDataType(assignment.Expression);
            // For an "Error" expression, the value container is cleared to null and marked
            // non-constant so that no stale constant propagates, and the compatibility check is
            // skipped.
            if (assignmentType == "Error")
            {
                _dataRegistry.RetrieveNodeValueContainer(assignment.Expression).SetNewValue(null, false);
                return null;
            }
            if (!Helpers.AreAssignmentMembersCompatible(assignment, SystemDataProvider, _dataRegistry, _parameterDescriptionsRegistry, _dataTypeRegistry))
            {
                // The error message reports the target's declared type against the expression's
                // type.
                _environment.ErrorLogger.AddIncompatibleTypesError(assignment.Expression.Bounds, _dataTypeRegistry.GetDataType(assignee.TypeDenoter), assignmentType);
            }

            // This walks the variable names that the coordinator holds for the expression, which
            // `VisitIdentifierExpression` collected. Names outside the current scope are passed on
            // to this assignment. Names in scope must already have an entry under their
            // declaration's id or carry a default value; otherwise an unassigned-variable error is
            // logged.
            foreach (var variableName in _globalVariablesCoordinator.Get(assignment.Expression))
            {
                var containingAssignment = assignment;
                if (!_identificationTable.IsInCurrentScope(variableName))
                {
                    _globalVariablesCoordinator.AddVariable(containingAssignment, variableName);
                    continue;
                }

                var globalVariableDeclaration = (VariableDeclaration)_identificationTable.Retrieve(variableName);
                bool alreadyAssigned = _dataRegistry.Declarations.ContainsKey(globalVariableDeclaration.Id);
                bool hasDefaultValue = (globalVariableDeclaration.DefaultValue != null);

                if (!alreadyAssigned && !hasDefaultValue)
                {
                    _environment.ErrorLogger.AddUseOfUnassignedVariableError(assignment.Bounds, variableName);
                }
            }
            return null;
        }

        /// <summary>
        /// Only the expression is visited. No type check against a declared return type is made
        /// here.
        /// </summary>
        public object VisitReturnStatement(ReturnStatement returnStatement, object argument)
        {
            returnStatement.Expression.Visit(this, null);
            return null;
        }

        /// <summary>
        /// A named raise must use one of the catchable exception names, or a resolve error is
        /// logged.
        /// </summary>
        public object VisitRaiseStatement(RaiseStatement raiseStatement, object argument)
        {
            if (!_catchableExceptions.Contains(raiseStatement.Identifier.String))
            {
                _environment.ErrorLogger.AddCannotResolveSymbolError(raiseStatement.Identifier.Bounds, raiseStatement.Identifier.String);
            }
            return null;
        }

        /// <summary>
        /// A bare raise rethrows the caught exception, so it is valid only while the
        /// exception-handling section is entered.
        /// </summary>
        public object VisitRaiseRethrowStatement(RaiseRethrowStatement raiseStatement, object argument)
        {
            if (!_exceptionHandlingSection.CurrentlyWithinSection)
            {
                _environment.ErrorLogger.AddContextError(raiseStatement.Bounds, "'raise' without specified exception rethrows a previously caught exception and must be between 'on xyz-exception do' and 'end'");
            }
            return null;
        }

        public object VisitEmptyStatement(EmptyStatement emptyStatement, object argument)
        {
            return null;
        }

        public object VisitArgument(Argument singleArgument, object arguement)
        {
            return null;
        }

        /// <summary>
        /// Reads the declaration that `VisitAssignment` stored under this variable's id, so that
        /// entry must exist first. It computes the variable's type from its name, stores it on the
        /// declaration's type denoter and returns the registry's type string for it.
        /// </summary>
        public object VisitVariable(Variable variable, object arguement)
        {
            var declaration = _dataRegistry.Declarations[variable.Id];
            var variableType = GetTypeOfVariable(variable.Name);

            _dataTypeRegistry.SetDataType(declaration.TypeDenoter, variableType);

            return _dataTypeRegistry.GetDataType(declaration.TypeDenoter);
        }

        /// <summary>
        /// Pausable blocks are tracked by entering and leaving the pausable section around
        /// everything inside. The body statements are visited first, then the named exception
        /// handlers, then the common handler if there is one, all while the section is still
        /// entered.
        /// </summary>
        public object VisitBlockStatement(BlockStatement blockStatement, object arguement)
        {
            if (blockStatement.Pausable)
            {
                _pausableSection.ReportBlockEntered();
            }

            foreach (var statement in blockStatement.Statements.List)
            {
                statement.Visit(this, null);
            }

            blockStatement.ExceptionHandlers.Visit(this, null);

            if (blockStatement.CommonExceptionHandler != null)
            {
                blockStatement.CommonExceptionHandler.Visit(this, null);
            }

            if (blockStatement.Pausable)
            {
                _pausableSection.ReportBlockLeft();
            }

            return null;
        }

        /// <summary>
        /// Every handler enters the exception-handling section, which lets Sync commands, dual-head
        /// statements and bare raise see that context. A common handler visits its statements once.
        /// A named handler checks each listed exception name and visits the statement list once for
        /// each name it lists.
        /// </summary>
        public object VisitExceptionHandler(ExceptionHandler handler, object arguement)
        {
            _exceptionHandlingSection.ReportBlockEntered();

            if (handler.IsCommonExceptionHandler)
            {
                foreach (var statement in handler.Statements.List)
                {
                    statement.Visit(this, null);
                }
            }
            else
            {
                foreach (var identifier in handler.Identifiers.List)
                {
                    if (!_catchableExceptions.Contains(identifier.String))
                    {
                        _environment.ErrorLogger.AddCannotResolveSymbolError(identifier.Bounds, identifier.String);
                    }
                    foreach (var statement in handler.Statements.List)
                    {
                        statement.Visit(this, null);
                    }
                }
            }
            _exceptionHandlingSection.ReportBlockLeft();
            return null;
        }

        /// <summary>
        /// A module-level flag prevents nesting of dual-head statements. These statements are also
        /// rejected inside for loops and exception handlers.
        /// </summary>
        public object VisitDualHeadStatement(DualHeadStatement dualHeadStatement, object argument)
        {
            if (_inDualHeadStatement)
            {
                _environment.ErrorLogger.AddContextError(dualHeadStatement.Bounds, "DualHeadStatement must not be nested.");
                return null;
            }

            if (ReportErrorInForStatementOrExceptionHandling(dualHeadStatement.Bounds, dualHeadStatement.String))
            {
                return null;
            }

            _inDualHeadStatement = true;
            // The try/finally resets the flag even if a nested visit throws, so later statements
            // are not reported as nested. Heads with a null statement list are skipped.
            try
            {
                foreach (var statementsWithSpecificHead in dualHeadStatement.HeadSpecificStatements)
                {
                    statementsWithSpecificHead.Statements?.Visit(this, null);
                }
            }
            finally
            {
                _inDualHeadStatement = false;
            }

            return null;
        }

        /// <summary>
        /// Resolves a plain identifier. An unknown name gets type "Error". A constant has its value
        /// copied into the expression's container with the constant flag set. Type declarations get
        /// type "DataType", and any other identifier takes the type of its declaration's type
        /// denoter.
        /// </summary>
        public object VisitIdentifierExpression(IdentifierExpression expression, object argument)
        {
            var identified = _identificationTable.Retrieve(expression.Literal.Token.String);

            if (identified == null)
            {
                _environment.ErrorLogger.AddCannotResolveSymbolError(expression.Bounds, expression.Literal.Token.String);
                _dataTypeRegistry.SetDataType(expression, "Error");
                return null;
            }

            string exprType;

            if (identified.IsConstantValue)
            {
                // When this identifier is the initializer of a scheduler directive, the constant
                // declaration is recorded for that directive so the duplicate handling in
                // `VisitSchedulerDeclaration` can find it.
                var schedulerDeclaration = argument as SchedulerDirectiveDeclaration;
                if (schedulerDeclaration != null)
                {
                    _assignedParameterDeclarations[schedulerDeclaration] = identified;
                }
                var container = _dataRegistry.RetrieveNodeValueContainer(expression);
                container.SetNewValue(identified.ConstantValue, true);
            }

            if (identified is VariableDeclaration)
            {
                // Variable references are collected so that `VisitAssignment` can check they were
                // assigned before use.
                _globalVariablesCoordinator.AddVariable(expression, expression.Literal.Token.String);
            }

            exprType = identified is TypeDeclaration ? "DataType" : _dataTypeRegistry.GetDataType(identified.TypeDenoter);

            _dataTypeRegistry.SetDataType(expression, exprType);
            return null;
        }

        /// <summary>
        /// Resolves a dotted name by its first part only. The result, even a null, is stored under
        /// the expression id before the null check.
        /// </summary>
        public object VisitQualifiedIdentifierExpression(QualifiedIdentifierExpression expression, object argument)
        {
            var identified = _identificationTable.Retrieve(expression.IdentifierList.List[0].Token.String);
            _dataRegistry.Declarations[expression.Id] = identified;

            if (identified == null)
            {
                //If the given Identifier cannot be found.
                _environment.ErrorLogger.AddCannotResolveSymbolError(expression.Bounds, expression.IdentifierList.List[0].Token.String);
                _dataTypeRegistry.SetDataType(expression, "Error");
                return null;
            }

            // A storage location whose own type is "Error" passes "Error" on without further
            // messages.
            if (identified is StorageLocationDeclaration && _dataTypeRegistry.GetDataType(identified) == "Error")
            {
                _dataTypeRegistry.SetDataType(expression, "Error");
                return null;
            }

            if (identified is StorageLocationDeclaration)
            {
                var parameterDescription = _parameterDescriptionsRegistry.GetParameterDescription(identified);

                // Machine object references accept any member and give "Polymorphic". Vector
                // parameters require the second part to be a vector member and allow no third
                // part; `p.a.b` is rejected at `b`. Other parameters give "Unknown".
                if (parameterDescription is ScriptParameterDescription<MachineObjectReference>)
                {
                    _dataTypeRegistry.SetDataType(expression, "Polymorphic");
                }
                else if (parameterDescription is ScriptParameterDescription<Vector>)
                {
                    // Indexing the second part assumes the dotted name has at least two parts.
                    if (!AbstractSyntaxTree.Type.IsVectorMember(expression.IdentifierList.List[1].Token.String))
                    {
                        _environment.ErrorLogger.AddCannotResolveSymbolError(expression.IdentifierList.List[1].Bounds, expression.IdentifierList.List[1].Token.String);
                        _dataTypeRegistry.SetDataType(expression, "Error");
                        return null;
                    }
                    if (expression.IdentifierList.List.Count > 2)
                    {
                        _environment.ErrorLogger.AddCannotResolveSymbolError(expression.IdentifierList.List[2].Bounds, expression.IdentifierList.List[2].Token.String);
                        _dataTypeRegistry.SetDataType(expression, "Error");
                        return null;
                    }
                    _dataTypeRegistry.SetDataType(expression, "Unknown");
                }
                else
                {
                    _dataTypeRegistry.SetDataType(expression, "Unknown");
                }
                return null;
            }

            // Any resolved declaration that is not a storage location throws NotSupportedException
            // instead of logging an error.
            throw new NotSupportedException(string.Format("Type {0} not implemented", identified.GetType()));
        }

        public object VisitIntegerLiteralExpression(IntegerLiteralExpression expression, object argument)
        {
            try
            {
                // The literal is parsed with the invariant culture and stored as a constant value.
                NodeUtils.SetValueOn(
                    expression,
                    Int32.Parse(expression.Literal.String, CultureInfo.InvariantCulture),
                    true,
                    _dataRegistry
                );
            }
            catch (OverflowException)
            {
                // On overflow, no value is set and only the overflow error is logged.
                _environment.ErrorLogger.AddOverflowError(
                    expression.Bounds,
                    expression.Literal.String,
                    Int32.MinValue + 1, // -2_147_483_647
                    Int32.MaxValue // 2_147_483_647
                );
            }

            return null;
        }
    }
}
