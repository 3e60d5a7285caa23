/*
 * Declares the visitor contract for the scripting language's syntax tree, with a separate method
 * for each node kind listed here. Each method receives the node and an untyped argument, and
 * returns an untyped result. The interface does no traversal itself: an implementer handles the
 * node it is given and chooses which children to visit, passing the argument down and the result
 * back up. Because argument and result are both object, callers must cast results to whatever type
 * a given visitor produces. Adding a method here forces every implementing class to supply it
 * before it compiles.
 */
using System;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;

namespace Telbezo.Palplus.Scripting.Visitors
{
    //Interface for implementing the Visitor design pattern
    public interface IVisitor
    {        
        //Lists, which are themself no Nodes, but contain multiple Nodes
        object VisitListNode<TElement>(ListNode<TElement> list, object argument) where TElement : Node;
        
        //Nodes
        object VisitModule(Module module, object argument);
        object VisitProgram(Program program, object argument);
        object VisitScriptSample(ScriptSample sample, object argument);
        object VisitScriptMethod(ScriptMethod method, object argument);
        object VisitScriptCycle(ScriptCycle cycle, object argument);
        object VisitHeading(Heading heading, object argument);
        object VisitProcedureDeclarationSection(ProcedureDeclarationSection declaration, object argument);
        object VisitProcedureDeclaration(ProcedureDeclaration procedure, object argument);
        object VisitFormalParameterSection(FormalParameterSection parameterSection, object argument);
        object VisitFormalParameterDeclaration(FormalParameterDeclaration declaration, object argument);
        object VisitRange(Range range, object argument);
        object VisitSet(Set set, object argument);
        object VisitSetElement(SetElement element, object argument);
        object VisitVariableStructure(VariableStructure variableStructure, object argument);
        object VisitCycleBody(CycleBody body, object argument);
        object VisitTypeDeclaration(TypeDeclaration declaration, object argument);
        object VisitConstantDeclarationSection(ConstantDeclarationSection declaration, object argument);
        object VisitConstantDeclaration(ConstantDeclaration declaration, object argument);
        object VisitVariableDeclarationSection(VariableDeclarationSection declaration, object argument);
        object VisitVariableDeclarationGroup(VariableDeclarationGroup declaration, object argument);
        object VisitVariableDeclaration(VariableDeclaration declaration, object argument);
        object VisitDeclarationSection(DeclarationSection declaration, object argument);
        object VisitSchedulerDeclaration(SchedulerDirectiveDeclaration directiveDeclaration, object argument);
        object VisitSchedulerDeclarationSection(SchedulerDeclarationSection declaration, object argument);
        /// <summary>
        /// Single-call and general statement bodies have separate entry points, so a visitor can
        /// handle a body made of one call apart from a full statement body.
        /// </summary>
        object VisitSingleCallStatementBody(SingleCallStatementBody body, object argument);
        object VisitStatementBody(StatementBody body, object argument);
        object VisitCall(Call call, object argument);
        object VisitForStatement(ForStatement forStatement, object argument);
        object VisitIfStatement(IfStatement ifStatement, object argument);
        object VisitAssignment(Assignment assignment, object argument);
        object VisitReturnStatement(ReturnStatement returnStatement, object argument);
        /// <summary>
        /// Raise and rethrow are distinct node kinds, so a visitor can tell a rethrow from a raise
        /// without inspecting the node's fields.
        /// </summary>
        object VisitRaiseStatement(RaiseStatement raiseStatement, object argument);
        object VisitRaiseRethrowStatement(RaiseRethrowStatement raiseRethrowStatement, object argument);
        /// <summary>
        /// Empty statements still get their own visit, so every statement kind reaches the visitor
        /// and none has to be special-cased by the caller.
        /// </summary>
        object VisitEmptyStatement(EmptyStatement emptyStatement, object argument);
        object VisitArgument(Argument singleArgument, object arguement);
        object VisitVariable(Variable variable, object arguement);
        object VisitBlockStatement(BlockStatement blockStatement, object arguement);
        object VisitExceptionHandler(ExceptionHandler handler, object arguement);
        object VisitDualHeadStatement(DualHeadStatement dualHeadStatement, object argument);

        /// <summary>
        /// Expression visits start here, and each literal kind below has its own method, so a
        /// visitor can build a typed value for each literal without checking a tag.
        /// </summary>
        object VisitIdentifierExpression(IdentifierExpression expression, object argument);
        object VisitQualifiedIdentifierExpression(QualifiedIdentifierExpression expression, object argument);
        object VisitIntegerLiteralExpression(IntegerLiteralExpression expression, object argument);
        object VisitFloatLiteralExpression(FloatLiteralExpression expression, object argument);
        object VisitBooleanLiteralExpression(BooleanLiteralExpression expression, object argument);
        object VisitStringLiteralExpression(StringLiteralExpression expression, object argument);
        object VisitEnumerationLiteralExpression(EnumerationLiteralExpression expression, object argument);
        object VisitQuantityLiteralExpression(QuantityLiteralExpression expression, object argument);
        object VisitVectorLiteralExpression(VectorLiteralExpression expression, object argument);
        object VisitObjectLiteralExpression(ObjectLiteralExpression expression, object argument);
        /// <summary>
        /// Binary and unary expressions are the recursive cases, and nothing in this contract
        /// visits their operands, so an implementation that needs operand values must visit them
        /// itself.
        /// </summary>
        object VisitBinaryExpression(BinaryExpression expression, object argument);
        object VisitUnaryExpression(UnaryExpression expression, object argument);
        object VisitPrimaryExpression(PrimaryExpression expression, object argument);
        object VisitVariableExpression(VariableExpression expression, object argument);
        object VisitArrayElementExpression(ArrayElementExpression expression, object argument);
        object VisitFunctionCall(FunctionCallExpression expression, object argument);
        object VisitSchedulerDirectiveLiteralExpression(SchedulerDirectiveLiteralExpression expression, object argument);

        /// <summary>
        /// These methods take identifiers, enumeration literals and units directly rather than as
        /// expressions, so a visitor handles them apart from IdentifierExpression or
        /// EnumerationLiteralExpression.
        /// </summary>
        object VisitIdentifier(Identifier literal, object argument);
        object VisitEnumerationLiteral(EnumerationLiteral literal, object argument);
        object VisitPhysicalUnit(PhysicalUnit literal, object argument);

        /// <summary>
        /// Type denoters have a single visit method, so any distinction between kinds of types must
        /// be made inside the implementation.
        /// </summary>
        object VisitTypeDenoter(TypeDenoter type, object argument);
    }
}
