/*
 * Walks a PalScript syntax tree starting from its entry-point procedure and follows calls into the
 * procedures they name. It records which head-related keyword calls the script uses and feeds
 * counts into a MemoryUsageEstimator. VisitProgram first enters the top-level procedure
 * declarations into the identification table, then walks the entry point's body. Each Call
 * statement either sets one of the public flags or is resolved through that table, and the named
 * procedure's body is then walked inside a scope of its own. Nothing is reset, so the flags and
 * GetEstimatedMemoryUsage are meant to be read after the walk, and a second walk on the same
 * instance adds to the first.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.ContextAnalysis;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.Visitors
{
    /// <summary>
    /// Every Visit method returns null; results leave only through the flag properties and the
    /// estimator. Nodes whose visit method just returns null are not descended into, so calls
    /// nested inside for statements, block statements, exception handlers or expressions never
    /// reach VisitCall.
    /// </summary>
    public sealed class KeywordFinderVisitor : IVisitor
    {
        /// <summary>
        /// Filled by VisitProcedureDeclaration and queried by VisitProcedure; DoVisitProcedureCall
        /// opens a scope around each walked procedure so its nested declarations are entered while
        /// that scope is open.
        /// </summary>
        private readonly IdentificationTable _identificationTable = new IdentificationTable();
        private readonly INodeDataRegistryFactory _nodeDataRegistryFactory = new NodeDataRegistryFactory();
        /// <summary>
        /// Keyed by call node Id: VisitProcedure writes the resolved declaration here and
        /// DoVisitProcedureCall reads it back, so the write has to come first.
        /// </summary>
        private readonly ICallDataRegistry _callDataRegistry;
        private readonly MemoryUsageEstimator _memoryUsageEstimator;
        /// <summary>
        /// Name of the procedure whose body VisitProgram walks; if it does not resolve to a
        /// ProcedureDeclaration, only the top-level declarations are visited.
        /// </summary>
        private readonly string _entryPoint;
        /// <summary>
        /// Procedures whose bodies are currently being walked, so direct or mutual recursion in the
        /// script does not make the walk descend forever.
        /// </summary>
        private readonly HashSet<ProcedureDeclaration> _activeProcedures = new HashSet<ProcedureDeclaration>();

        // Internal calls that cannot be redefined.
        private readonly List<string> _internalCalls = new List<string>
        {
            "Invoke",
            "SetStatus",
            "WaitForCdsReady",
            "ChangeLiquid",
            "CompareStr",
            "Floor",
            "Ceil",
            "Round"
        };

        public KeywordFinderVisitor(IPalScript script, string entryPoint)
        {
            // The estimator counts the script's text lines at construction, so that part of the
            // estimate does not depend on which nodes the walk reaches.
            _memoryUsageEstimator = new MemoryUsageEstimator(script);

            _entryPoint = entryPoint;
            _callDataRegistry = _nodeDataRegistryFactory.CreateCallDataRegistry();
        }

        /// <summary>
        /// All four flags start false and are only ever set to true, by VisitCall or
        /// VisitDualHeadStatement, so each reports whether any reached node matched.
        /// </summary>
        public bool ContainsHeadSynchronizationCommands { get; private set; }

        public bool ContainsIsExecutingLeftRightCommands { get; private set; }

        public bool ContainsDualHeadStatement { get; private set; }

        public bool IsOverlappable { get; private set; }

        /// <summary>
        /// Reflects only what has been registered so far; a dual-head statement reached anywhere
        /// doubles the whole total.
        /// </summary>
        public Quantity GetEstimatedMemoryUsage()
        {
            return _memoryUsageEstimator.EstimateMemoryUsage();
        }

        //Statement section
        public object VisitCall(Call call, object argument)
        {
            // Arguments are counted as local variables before the call is classified, so keyword
            // and internal calls add to the estimate too. A call with three arguments adds 3 × 400
            // B = 1.2 kB, and again each time the enclosing procedure body is re-walked.
            _memoryUsageEstimator.RegisterNewLocalVariables(call.Arguments.List.Count);

            var callId = call.Identifier.Token.String;

            //Detects if the script can even have a different behavior when running on left and right head.
            if (callId == "IsExecutingOnLeftHead" || callId == "IsExecutingOnRightHead")
            {
                ContainsIsExecutingLeftRightCommands = true;
                // Returning here, as in the keyword checks below, means a procedure declared under
                // one of these names is never looked up or walked.
                return null;
            }

            //Detects if the scripts triggers synchronization methods on both heads.
            if (callId == "SyncWait" || callId == "SyncContinue" || callId == "SyncBothHeads")
            {
                ContainsHeadSynchronizationCommands = true;
                return null;
            }

            // Check if the script ist overlappable. Right now, we do not differentiate between left and right head for
            // this parameter.
            if (callId == "Allocate" || callId == "WaitOverlap" || callId == "Release" || callId == "SetBusy")
            {
                IsOverlappable = true;
                return null;
            }

            //Ignore internal calls that cannot be redefined.
            if (_internalCalls.Contains(callId))
            {
                return null;
            }

            // Any name not matched above is treated as a possible call to a script procedure.
            VisitProcedure(call);
            return null;
        }

        private void VisitProcedure(Call call)
        {
            //Checks if the identifier in a call is actually a procedure or a method that cannot be redefined.
            var nodeEntry = _identificationTable.Retrieve(call.Identifier.Token.String);
            // An entry that is not a ProcedureDeclaration is ignored without error.
            var procedureDeclaration = nodeEntry as ProcedureDeclaration;

            if (procedureDeclaration != null)
            {
                // Written before the recursion check, so the registry holds the declaration even
                // for a call whose body is skipped below.
                _callDataRegistry.ProcedureDeclarations[call.Id] = procedureDeclaration;
                // The called procedure's body is walked again at every call site, except while that
                // procedure is already being walked further up, directly or through another.
                if (_activeProcedures.Add(procedureDeclaration))
                {
                    // Example: A calls B and B calls A. Walking A adds A, and B's call site adds
                    // B. B's call back to A finds A already in the set, so A is not walked again.
                    // Each procedure is removed when its walk ends, so a later, separate call to A
                    // walks it anew.
                    DoVisitProcedureCall(call);
                    _activeProcedures.Remove(procedureDeclaration);
                }
            }
        }

        private void DoVisitProcedureCall(Call call)
        {
            var procedureDeclaration = _callDataRegistry.ProcedureDeclarations[call.Id];
            // OpenScope and CloseScope bracket both the declaration section and the body, so
            // procedures nested in this one are entered while this scope is open.
            _identificationTable.OpenScope(procedureDeclaration.Heading.Identifier.Token.String);

            // Visiting the declaration section on every walk re-enters its nested procedures, and
            // each one adds to the estimator's procedure count again.
            procedureDeclaration.OptionalDeclarationSection?.Visit(this, null);
            procedureDeclaration.StatementBody.Visit(this, null);
            _identificationTable.CloseScope();
        }

        public object VisitDualHeadStatement(DualHeadStatement dualHeadStatement, object argument)
        {
            // The statement's contents are not visited, so calls inside it are not examined; the
            // estimator doubles its total once this has been registered.
            ContainsDualHeadStatement = true;
            _memoryUsageEstimator.RegisterDualHeadCall();
            return null;
        }

        //Independent declaration section
        public object VisitProgram(Program program, object argument)
        {
            // Top-level procedures are registered first because the entry-point lookup below
            // depends on them being in the table.
            if (program.OptionalDeclarationSection != null)
            {
                program.OptionalDeclarationSection.Visit(this, null);
            }
            // The entry point is walked without a scope of its own and is not added to the active
            // set. So if Main calls Main, its body is walked twice before the recursion guard
            // stops further descent.
            var procedureDeclaration = _identificationTable.Retrieve(_entryPoint) as ProcedureDeclaration;
            if (procedureDeclaration != null)
            {
                procedureDeclaration.OptionalDeclarationSection?.Visit(this, null);
                // Unlike every other child visit here, this one passes the caller's argument on,
                // though no method in this class reads it.
                procedureDeclaration.StatementBody.Visit(this, argument);
            }
            return null;
        }

        public object VisitDeclarationSection(DeclarationSection declaration, object argument)
        {
            // Of a declaration section, only its procedure section is visited from here.
            declaration.OptionalProcedureSection?.Visit(this, null);
            return null;
        }

        public object VisitStatementBody(StatementBody body, object argument)
        {
            foreach (var statement in body.Statements.List)
            {
                statement.Visit(this, null);
            }

            return null;
        }

        /// <summary>
        /// Visits each element of the list in order.
        /// </summary>
        public object VisitListNode<TElement>(ListNode<TElement> list, object argument) where TElement : Node
        {
            foreach (var element in list.List)
            {
                element.Visit(this, null);
            }

            return null;
        }

        public object VisitProcedureDeclarationSection(ProcedureDeclarationSection declaration, object argument)
        {
            foreach (var procedure in declaration.ProcedureDeclarationList.List)
            {
                procedure.Visit(this, null);
            }

            return null;
        }

        public object VisitProcedureDeclaration(ProcedureDeclaration procedure, object argument)
        {
            // Counted per declaration visited, not per call site. A top-level procedure counts
            // once, while one nested in another procedure's declaration section counts again each
            // time that procedure is walked.
            _memoryUsageEstimator.RegisterNewProcedureCall();
            // Only the name is registered here; the body is walked later, from a call site.
            _identificationTable.TryEnter(procedure.Heading.Identifier.Token.String, procedure);
            return null;
        }

        public object VisitIfStatement(IfStatement ifStatement, object argument)
        {
            // Expression visits return null, so calls inside the guard are not examined; only Call
            // statements in the branches reach VisitCall.
            ifStatement.GuardExpression.Visit(this, null);
            ifStatement.ThenStatements.Visit(this, null);
            if (ifStatement.OptionalElseStatements != null)
            {
                ifStatement.OptionalElseStatements.Visit(this, null);
            }

            return null;
        }

        //Null returning methods
        public object VisitModule(Module module, object argument)
        {
            // From here on, visiting a node records nothing and does not visit its children, apart
            // from the two declaration counters below.
            return null;
        }

        public object VisitScriptSample(ScriptSample sample, object argument)
        {
            return null;
        }

        public object VisitScriptMethod(ScriptMethod method, object argument)
        {
            return null;
        }

        public object VisitScriptCycle(ScriptCycle cycle, object argument)
        {
            return null;
        }

        public object VisitHeading(Heading heading, object argument)
        {
            return null;
        }

        public object VisitFormalParameterSection(FormalParameterSection parameterSection, object argument)
        {
            return null;
        }

        public object VisitFormalParameterDeclaration(
            FormalParameterDeclaration declaration, object argument)
        {
            return null;
        }

        public object VisitRange(Range range, object argument)
        {
            return null;
        }

        public object VisitSet(Set set, object argument)
        {
            return null;
        }

        public object VisitSetElement(SetElement element, object argument)
        {
            return null;
        }

        public object VisitVariableStructure(VariableStructure variableStructure, object argument)
        {
            return null;
        }

        public object VisitCycleBody(CycleBody body, object argument)
        {
            return null;
        }

        public object VisitTypeDeclaration(TypeDeclaration declaration, object argument)
        {
            return null;
        }

        public object VisitConstantDeclarationSection(ConstantDeclarationSection declaration, object argument)
        {
            // A missing section or list counts as zero, and each constant is costed like one local
            // variable.
            _memoryUsageEstimator.RegisterNewLocalVariables(declaration?.ConstantDeclarations?.List?.Count ?? 0);
            return null;
        }

        public object VisitConstantDeclaration(ConstantDeclaration declaration, object argument)
        {
            return null;
        }

        public object VisitVariableDeclarationSection(VariableDeclarationSection declaration,
            object argument)
        {
            // Returns without visiting its groups, so VisitVariableDeclarationGroup is reached
            // only when a group is visited directly.
            return null;
        }

        public object VisitVariableDeclarationGroup(VariableDeclarationGroup declaration, object argument)
        {
            // Adds one estimated variable per declared name in the group, or zero if the list is
            // absent.
            _memoryUsageEstimator.RegisterNewLocalVariables(declaration?.Variables?.List?.Count ?? 0);
            return null;
        }

        public object VisitVariableDeclaration(VariableDeclaration declaration, object argument)
        {
            return null;
        }

        public object VisitSchedulerDeclaration(
            SchedulerDirectiveDeclaration directiveDeclaration, object argument)
        {
            return null;
        }

        public object VisitSchedulerDeclarationSection(SchedulerDeclarationSection declaration, object argument)
        {
            return null;
        }

        public object VisitSingleCallStatementBody(SingleCallStatementBody body, object argument)
        {
            return null;
        }

        public object VisitForStatement(ForStatement forStatement, object argument)
        {
            // Loop bodies are not walked, so calls inside them affect neither the flags nor the
            // estimate.
            return null;
        }

        public object VisitAssignment(Assignment assignment, object argument)
        {
            return null;
        }

        public object VisitReturnStatement(ReturnStatement returnStatement, object argument)
        {
            return null;
        }

        public object VisitRaiseStatement(RaiseStatement raiseStatement, object argument)
        {
            return null;
        }

        public object VisitRaiseRethrowStatement(RaiseRethrowStatement raiseRethrowStatement, object argument)
        {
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

        public object VisitVariable(Variable variable, object arguement)
        {
            return null;
        }

        public object VisitBlockStatement(BlockStatement blockStatement, object arguement)
        {
            return null;
        }

        public object VisitExceptionHandler(ExceptionHandler handler, object arguement)
        {
            return null;
        }

        //Expression section
        public object VisitIdentifierExpression(IdentifierExpression expression, object argument)
        {
            return null;
        }

        public object VisitQualifiedIdentifierExpression(QualifiedIdentifierExpression expression,
            object argument)
        {
            return null;
        }

        public object VisitIntegerLiteralExpression(IntegerLiteralExpression expression, object argument)
        {
            return null;
        }

        public object VisitFloatLiteralExpression(FloatLiteralExpression expression, object argument)
        {
            return null;
        }

        public object VisitBooleanLiteralExpression(BooleanLiteralExpression expression, object argument)
        {
            return null;
        }

        public object VisitStringLiteralExpression(StringLiteralExpression expression, object argument)
        {
            return null;
        }

        public object VisitEnumerationLiteralExpression(EnumerationLiteralExpression expression,
            object argument)
        {
            return null;
        }

        public object VisitQuantityLiteralExpression(QuantityLiteralExpression expression, object argument)
        {
            return null;
        }

        public object VisitVectorLiteralExpression(VectorLiteralExpression expression, object argument)
        {
            return null;
        }

        public object VisitObjectLiteralExpression(ObjectLiteralExpression expression, object argument)
        {
            return null;
        }

        public object VisitBinaryExpression(BinaryExpression expression, object argument)
        {
            return null;
        }

        public object VisitUnaryExpression(UnaryExpression expression, object argument)
        {
            return null;
        }

        public object VisitPrimaryExpression(PrimaryExpression expression, object argument)
        {
            return null;
        }

        public object VisitVariableExpression(VariableExpression expression, object argument)
        {
            return null;
        }

        public object VisitArrayElementExpression(ArrayElementExpression expression, object argument)
        {
            return null;
        }

        /// <summary>
        /// Calls used as expressions are not resolved, so only statement-level calls can set flags
        /// or pull in procedure bodies.
        /// </summary>
        public object VisitFunctionCall(FunctionCallExpression expression, object argument)
        {
            return null;
        }

        public object VisitSchedulerDirectiveLiteralExpression(
            SchedulerDirectiveLiteralExpression expression, object argument)
        {
            return null;
        }

        //Terminal section
        public object VisitIdentifier(Identifier literal, object argument)
        {
            return null;
        }

        public object VisitEnumerationLiteral(EnumerationLiteral literal, object argument)
        {
            return null;
        }

        public object VisitPhysicalUnit(PhysicalUnit literal, object argument)
        {
            return null;
        }

        public object VisitTypeDenoter(TypeDenoter type, object argument)
        {
            return null;
        }
    }
}
