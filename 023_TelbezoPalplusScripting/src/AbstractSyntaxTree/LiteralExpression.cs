/*
 * Base for literals read from a token. String returns the token text, so subclasses must set
 * Literal in their constructors before String is read.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  /// <inheritdoc/>
  public abstract class LiteralExpression : Expression
  {
    /// <inheritdoc/>
    public Token Literal { get; protected set; }

    /// <inheritdoc/>
    public override string String
    {
      get { return Literal.String; }
    }

    /// <inheritdoc/>
    protected LiteralExpression(string dataType, bool isConstantValue, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(dataType, isConstantValue, bounds)
    {
    }
  }
}
