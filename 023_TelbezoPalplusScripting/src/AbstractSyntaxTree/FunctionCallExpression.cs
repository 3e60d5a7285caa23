/*
 * Wraps a Call so that it can appear in expressions. It shares the call's bounds, is non-constant,
 * and starts with data type "Dummy".
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class FunctionCallExpression : Expression
  {
    /// <inheritdoc/>
    public Call Call { get; private set; }


    /// <inheritdoc/>
    public FunctionCallExpression(Call call)
      : base("Dummy", false, call.Bounds)
    {
      Call =  call;
    }

    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitFunctionCall(this, argument);
    }
  }
}
