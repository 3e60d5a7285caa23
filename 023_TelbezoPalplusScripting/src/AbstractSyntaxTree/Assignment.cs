/*
 * Pairs a target variable with the expression assigned to it, and sends visitors to
 * VisitAssignment.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using System.Globalization;

  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class Assignment : Statement
  {
    /// <inheritdoc/>
    public Variable Variable { get; private set; }

    /// <inheritdoc/>
    public Expression Expression { get; private set; }

    /// <inheritdoc/>
    public Assignment(Variable variable, Expression expression, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      Variable = variable;
      Expression = expression;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitAssignment(this, argument);
    }
    #endregion

    /// <inheritdoc/>
    public override string ToString()
    {
      // Only the target's name is printed and the assigned expression shows as "...", e.g. "count
      // = ...".
      return String.Format(CultureInfo.InvariantCulture, "{0} = ...", Variable.Name);
    }
  }
}
