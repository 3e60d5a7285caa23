/*
 * A named call with its argument list. It is a statement, but ToExpression can wrap it as a
 * FunctionCallExpression when it is used as a value.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using System.Globalization;
  using System.Text;

  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc cref="IExpressionConvertible"/>
  public sealed class Call : Statement, IExpressionConvertible
  {
    /// <inheritdoc/>
    public Identifier Identifier { get; private set; }

    /// <inheritdoc/>
    public ListNode<Argument> Arguments { get; private set; }

    /// <inheritdoc/>
    public Call(Identifier identifier, Node optionalElementOrList, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      Identifier = identifier;
      // Accepts null, one Argument, or a ListNode of them; null gives an empty argument list.
      Arguments = ListNode<Argument>.CreateList(optionalElementOrList);
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitCall(this, argument);
    }
    #endregion

    /// <inheritdoc/>
    public Expression ToExpression()
    {
      // The new expression wraps this same Call and takes its bounds.
      return new FunctionCallExpression(this);
    }

    /// <inheritdoc/>
    public override string ToString()
    {
      StringBuilder builder = new StringBuilder();
      // i holds the argument count and j walks the arguments. ", " is added only between items,
      // never after the last one.
      for (int i = Arguments.List.Count, j = 0; j < i; j++)
      {
        Argument argument = Arguments.List[j];
        // Argument values are never printed, only names followed by ": ?". A positional argument's
        // null name formats as empty.
        builder.AppendFormat(CultureInfo.InvariantCulture, "{0}: ?", argument.ParameterName);
        if (j < i - 1)
        {
          builder.Append(", ");
        }
      }
      return String.Format(CultureInfo.InvariantCulture, "Call {0}({1})", Identifier, builder);
    }
  }
}
