/*
 * A counting loop made of an initial assignment, an upper-limit expression, an optional step
 * expression and the body statements.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public  sealed class ForStatement : Statement
  {
    /// <inheritdoc/>
    public Assignment Assignment { get; private set; }

    /// <inheritdoc/>
    public Expression HighExpression { get; private set; }

    /// <inheritdoc/>
    public Expression OptionalStepExpression { get; private set; }

    /// <inheritdoc/>
    public ListNode<Statement> Statements { get; private set; }

    /// <inheritdoc/>
    public ForStatement(Assignment assignment, Expression high, Expression step, Node optionalElementOrList, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      Assignment = assignment;
      HighExpression = high;
      // The step is stored as given, including null; no default step is filled in here.
      OptionalStepExpression = step;
      // The body accepts null, one statement, or a list; null gives an empty body.
      Statements = ListNode<Statement>.CreateList(optionalElementOrList);
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitForStatement(this, argument);
    }
    #endregion
  }
}
