/*
 * Represents one call argument as an expression with an optional parameter name, and sends
 * visitors to VisitArgument. The three-argument constructor gives a named argument. The
 * two-argument constructor leaves the name null, which makes the argument positional.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using System.Globalization;

  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class Argument : Node
  {
    /// <inheritdoc/>
    public Identifier ParameterName { get; private set; }

    /// <inheritdoc/>
    public Expression ArgumentExpression { get; private set; }

    /// <inheritdoc/>
    public bool IsNamedArgument()
    {
      // A null name is what marks an argument as positional.
      return ParameterName != null;      
    }

    /// <inheritdoc/>
    public Argument(Identifier parameterName, Expression argumentExpression, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      ParameterName = parameterName;
      ArgumentExpression = argumentExpression;
    }

    public Argument(Expression argumentExpression, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      ParameterName = null;
      ArgumentExpression = argumentExpression;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitArgument(this, argument);
    }
    #endregion

    /// <inheritdoc/>
    public override string ToString()
    {
      // For a positional argument the null name formats as empty, so the text starts with " = ".
      return String.Format(CultureInfo.InvariantCulture, "{0} = {1}", ParameterName, ArgumentExpression);
    }

  }
}
