/*
 * Joins an optional declaration section with a statement body, and sends visitors to
 * VisitCycleBody.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class CycleBody : Node
  {
    /// <inheritdoc/>
    public Node DeclarationSection { get; private set; }

    /// <inheritdoc/>
    public StatementBody StatementBody { get; private set; }

    // To be used if no variable declarations are available
    /// <inheritdoc/>
    public CycleBody(StatementBody statementBody, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      // This constructor leaves DeclarationSection null, so code that reads the section must
      // handle null.
      StatementBody = statementBody;
    }
    
    /// <inheritdoc cref="Node()"/>
    public CycleBody(Node declarations, StatementBody statementBody, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      // The declarations are typed as Node, so any kind of node is accepted here.
      DeclarationSection = declarations;
      StatementBody = statementBody;
    }

    #region implemented abstract members of Node

    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitCycleBody(this, argument);
    }
    #endregion

  }
}
