/*
 * An exception handler made of the exception identifiers it names and the statements it runs. With
 * no identifiers it counts as the common handler.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class ExceptionHandler : Node
  {
    /// <inheritdoc/>
    public ListNode<Identifier> Identifiers { get; private set; }

    /// <inheritdoc/>
    public ListNode<Statement> Statements { get; private set; }

    /// <inheritdoc/>
    public bool IsCommonExceptionHandler
    {
      // True when no identifiers are listed. This holds for the second constructor, and for the
      // first constructor when it is given null.
      get { return Identifiers.List.Count == 0; }
    }

    /// <inheritdoc/>
    public ExceptionHandler(Node optionalIdentifierOrList, Node optionalStatementOrList, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      Identifiers = ListNode<Identifier>.CreateList(optionalIdentifierOrList);
      Statements = ListNode<Statement>.CreateList(optionalStatementOrList);
    }

    /// <inheritdoc/>
    public ExceptionHandler(Node optionalStatementOrList, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      // Calling CreateList with no argument gives an empty identifier list.
      Identifiers = ListNode<Identifier>.CreateList();
      Statements = ListNode<Statement>.CreateList(optionalStatementOrList);
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitExceptionHandler(this, argument);
    }
    #endregion
  }
}
