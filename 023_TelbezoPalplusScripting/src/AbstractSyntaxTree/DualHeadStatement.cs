/*
 * Combines an execution mode with statement groups that each belong to one head, and sends
 * visitors to VisitDualHeadStatement.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System.Collections.Generic;

  using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;

  /// <inheritdoc/>
  public class DualHeadStatement : Statement
  {
    /// <inheritdoc/>
    public DualHeadExecutionMode ExecutionMode { get; private set; }

    /// <inheritdoc/>
    public List<HeadSpecificStatements> HeadSpecificStatements { get; private set; }

    /// <inheritdoc/>
    public DualHeadStatement(DualHeadExecutionMode executionMode, HeadSpecificStatementsList headSpecificStatementsList, SourceBounds sourceBounds)
      : base(sourceBounds)
    {
      ExecutionMode = executionMode;
      // Takes the parsed list object by reference without copying it, so any later additions to
      // that list also show up here.
      HeadSpecificStatements = headSpecificStatementsList.StatementsList;
    }

    public override string String
    {
      get
      {
        // The text form is this fixed keyword, whatever the statement contains.
        return "dualhead";
      }
    }

    #region implemented abstract members of Node

    /// <inheritdoc/>
    public override object Visit(Visitors.IVisitor visitor, object argument)
    {
      return visitor.VisitDualHeadStatement(this, argument);
    }

    #endregion
  }
}
