namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class IdentifierExpression : Expression
  {
    /// <inheritdoc/>
    public Identifier Literal { get; private set; }

    /// <inheritdoc/>
    public IdentifierExpression(Identifier literal)
      : base("Dummy", false, literal.Bounds) // Always non-constant: DataType as well as Value are unknown!
    {
      // Wraps the identifier; type and value stay unknown until resolution.
      Literal = literal;
    }

    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitIdentifierExpression(this, argument);
    }
  }
}
