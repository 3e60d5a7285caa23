/*
 * A conditional made of a guard expression, a then-branch and an optional else-branch.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class IfStatement : Statement
  {
    /// <inheritdoc/>
    public Expression GuardExpression { get; private set; }

    /// <inheritdoc/>
    public ListNode<Statement> ThenStatements { get; private set; }

    /// <inheritdoc/>
    public ListNode<Statement> OptionalElseStatements { get; private set; }

    /// <inheritdoc/>
    public IfStatement(Expression guard, Node optionalElementOrList, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      GuardExpression = guard;
      // null gives an empty then-branch.
      ThenStatements = ListNode<Statement>.CreateList(optionalElementOrList);
      // Here the else branch is null. The other constructor always builds a list, which is empty
      // when its else argument is null. So a null OptionalElseStatements shows which constructor
      // built the node.
      OptionalElseStatements = null;
    }

    /// <inheritdoc/>
    public IfStatement(Expression guard, Node optionalThenElementOrList, Node optionalElseElementOrList, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      GuardExpression = guard;
      ThenStatements = ListNode<Statement>.CreateList(optionalThenElementOrList);
      OptionalElseStatements = ListNode<Statement>.CreateList(optionalElseElementOrList);
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitIfStatement(this, argument);
    }
    #endregion
  }
}
