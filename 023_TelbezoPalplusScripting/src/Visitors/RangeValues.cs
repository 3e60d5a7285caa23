/*
 * Holds an inclusive pair of bounds as untyped objects and tests a value against them through the
 * script engine's operation executor.
 */
using System.Diagnostics.CodeAnalysis;
using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.Scripting.Visitors
{
  [SuppressMessage(
    "Microsoft.Naming", 
    "CA1716:IdentifiersShouldNotMatchKeywords", 
    MessageId = "Range", 
    Justification = "Range is not a language keyword in C#")]
  public class RangeValues
  {
    public object LowValue { get; private set; }
    public object HighValue { get; private set; }

    public RangeValues(object lowValue, object highValue)
    {
      LowValue = lowValue;
      HighValue = highValue;
    }

    /// <summary>
    /// True when value &gt;= LowValue and value &lt;= HighValue, each comparison evaluated by
    /// OperationExecutor.Do and cast to bool; &amp;&amp; skips the upper test once the lower fails.
    /// Bounds 1 and 5 with value 5 give true.
    /// </summary>
    public bool IsInRange(object value, IStaticSystemDataProvider systemDataProvider)
    {
        return (bool)(ContextAnalysis.OperationExecutor.Do(AbstractSyntaxTree.Operation.GreaterThanOrEqual, 
                                      value, LowValue, systemDataProvider)) && 
          (bool)(ContextAnalysis.OperationExecutor.Do(AbstractSyntaxTree.Operation.LessThanOrEqual, 
                                      value, HighValue, systemDataProvider));
    }
  }
}
