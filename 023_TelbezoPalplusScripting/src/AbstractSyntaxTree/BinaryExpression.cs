/*
 * Models a two-operand operation that can work out its own type and value from its operands. The
 * operator token is kept only for its text. Operation drives both the type check and the
 * evaluation, and both consult the system data provider given at construction.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.ContextAnalysis;
  using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
  using Visitors;

  using Telbezo.Palplus.SchedulerInterface.Interface;

  /// <inheritdoc/>
  public sealed class BinaryExpression : Expression, IEvaluable
  {
    /// <summary>
    /// Kept so that OperatorLiteral can return its text.
    /// </summary>
    private readonly Token _operatorLiteral;
    private readonly IStaticSystemDataProvider _systemDataProvider;

    /// <inheritdoc/>
    public Expression LeftOperand { get; private set; }

    /// <inheritdoc/>
    public string OperatorLiteral { get { return _operatorLiteral.String; } }

    /// <inheritdoc/>
    public Operation Operation { get; private set; }

    /// <inheritdoc/>
    public Expression RightOperand { get; private set; }

    /// <inheritdoc/>
    public BinaryExpression(Expression leftOperand, Token operatorLiteral, Expression rightOperand, Operation operation, SourceBounds bounds, IStaticSystemDataProvider systemDataProvider)
      : base("Dummy", false, bounds)
    {
      LeftOperand = leftOperand;
      _operatorLiteral = operatorLiteral;
      _systemDataProvider = systemDataProvider;
      RightOperand = rightOperand;
      Operation = operation;
    }

    /// <inheritdoc/>
    public void EvaluateValue()
    {
      // Reads the operands' current flags and values, so the operands must be evaluated first. For
      // example, two constant operands give a constant result, but one non-constant operand makes
      // the result non-constant.
      IsConstantValue = LeftOperand.IsConstantValue && RightOperand.IsConstantValue;
      DataType = OperationTypeChecker.GetExpectedResultType(Operation, LeftOperand.DataType, RightOperand.DataType, _systemDataProvider);
      // The executor is called even when the result is not constant, using whatever values the
      // operands hold at that moment.
      ConstantValue = OperationExecutor.Do(Operation, LeftOperand.ConstantValue, RightOperand.ConstantValue, _systemDataProvider);
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitBinaryExpression(this, argument);
    }
    #endregion
  }
}
