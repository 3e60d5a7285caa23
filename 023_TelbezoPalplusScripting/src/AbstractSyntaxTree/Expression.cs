/*
 * Base for expressions, holding a data type name, a constant flag and a constant value, all of
 * which subclasses can change.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;

  using Telbezo.Palplus.SchedulerInterface.Sample;

  /// <inheritdoc cref="INodeWithPredefinedDataType"/>
  public abstract class Expression : Node, INodeWithPredefinedDataType, INodeWithValue
  {
    /// <inheritdoc/>
    public string DataType { get; protected set; }

    /// <inheritdoc/>
    public object ConstantValue { get; protected set; }

    /// <inheritdoc/>
    public bool IsConstantValue { get; protected set; }

    /// <inheritdoc/>
    protected Expression(string dataType, bool isConstantValue, AbstractSyntaxTree.Helper.SourceBounds sourceBounds)
      : base(sourceBounds)
    {
      DataType = dataType;
      // ConstantValue is not set here, so it stays null until a subclass assigns it.
      IsConstantValue = isConstantValue;
    }

    /// <inheritdoc/>
    public override string ToString()
    {
      // Prints the value and then the type name in braces, e.g. "5 {IntegerLiteralExpression}"; a
      // null value prints as "null".
      return String.Format(Culture, "{0} {{{1}}}", ConstantValue == null ? "null" : ConstantValue.ToString(), GetType().Name);
    }
  }
}
