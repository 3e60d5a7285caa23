/*
 * Parses a dual-head execution mode keyword into one of four modes and exposes it as two flags,
 * sequential and synchronized. Visit calls no visitor method and returns null.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public class DualHeadExecutionMode : Node
  {
    /// <summary>
    /// The four values are every combination of parallel or sequential with synchronized or
    /// unsynchronized.
    /// </summary>
    private enum ExecutionModeEnum
    {
      ParallelSynchronized,
      ParallelUnsynchronized,
      SequentialSynchronized,
      SequentialUnsynchronized
    }

    private readonly ExecutionModeEnum _mode;

    /// <inheritdoc/>
    public DualHeadExecutionMode(Token mode)
      : base(new SourceBounds(mode))
    {
      // Matching is case-insensitive because the text is lower-cased first, so
      // "ParallelSynchronized" and "parallelsynchronized" both match.
      switch (mode.String.ToLower())
      {
        case "parallelsynchronized":
          _mode = ExecutionModeEnum.ParallelSynchronized;
          break;
        case "parallelunsynchronized":
          _mode = ExecutionModeEnum.ParallelUnsynchronized;
          break;
        case "sequentialsynchronized":
          _mode = ExecutionModeEnum.SequentialSynchronized;
          break;
        case "sequentialunsynchronized":
          _mode = ExecutionModeEnum.SequentialUnsynchronized;
          break;
        default:
          // Any other text makes construction fail; for example "parallel" alone throws
          // ArgumentException.
          throw new ArgumentException(string.Format("Unknown DualHeadStatement ExecutionMode: {0}", mode));
      }
    }

    /// <inheritdoc/>
    public bool IsSequential
    {
      // For example, SequentialUnsynchronized gives IsSequential true and IsSynchronized false.
      get { return _mode == ExecutionModeEnum.SequentialSynchronized || _mode == ExecutionModeEnum.SequentialUnsynchronized; }
    }

    /// <inheritdoc/>
    public bool IsSynchronized
    {
      get { return _mode == ExecutionModeEnum.ParallelSynchronized || _mode == ExecutionModeEnum.SequentialSynchronized; }
    }

    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return null;
    }
  }
}
