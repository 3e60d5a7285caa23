/*
 * Groups statements with their exception handlers and an optional common handler. Single nodes or
 * lists from the parser are turned into ListNodes.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class BlockStatement : Statement
  {
    /// <inheritdoc/>
    public ListNode<Statement> Statements { get; private set; }

    /// <inheritdoc/>
    public ListNode<ExceptionHandler> ExceptionHandlers { get; private set; }

    /// <inheritdoc/>
    public ExceptionHandler CommonExceptionHandler { get; private set; }

    /// <inheritdoc/>
    public bool Critical { get; internal set; }

    /// <inheritdoc/>
    public bool Pausable { get; internal set; }

    /// <inheritdoc/>
    public BlockStatement(Node optionalStatementOrList, Node exceptionHandlerOrList, ExceptionHandler commonExceptionHandler, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      // Each list argument may be null, one node, or an existing list, and null yields an empty
      // list. Critical and Pausable are not set here, so they stay false until internal code sets
      // them.
      Statements = ListNode<Statement>.CreateList(optionalStatementOrList);
      ExceptionHandlers = ListNode<ExceptionHandler>.CreateList(exceptionHandlerOrList);
      CommonExceptionHandler = commonExceptionHandler;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitBlockStatement(this, argument);
    }
    #endregion
  }
}
