/*
 * Base for declarations. The type, the constant and read-only flags, and a readable kind name are
 * fixed at construction. ConstantValue and DefaultValue are assigned by subclasses through
 * protected setters. DefaultValue is virtual so that subclasses can change how it is read.
 * Subclass ToString methods use DeclarationTypeName as their label.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.SchedulerInterface.Sample;
  using Telbezo.Palplus.Scripting.Visitors;
  using Helper;

  /// <inheritdoc cref="INodeWithDefaultValue"/>
  public abstract class Declaration : Node, INodeWithDefaultValue
  {
    /// <inheritdoc/>
    public TypeDenoter TypeDenoter { get; private set; }

    /// <inheritdoc/>
    /// <remarks>
    /// The type can be modified by subclasses.
    /// <see cref="StorageLocationDeclaration.DefaultValue"/> for an example.
    /// </remarks>
    public virtual object DefaultValue { get; protected set; }

    /// <inheritdoc/>
    public object ConstantValue { get; protected set; }

    /// <inheritdoc/>
    public bool IsConstantValue { get; private set; }

    /// <inheritdoc/>
    public bool IsReadOnly { get; private set; }

    /// <inheritdoc/>
    public string DeclarationTypeName { get; private set; }

    /// <inheritdoc/>
    protected Declaration(TypeDenoter typeDenoter, bool isConstantValue, bool isReadOnly, string declarationTypeName, SourceBounds sourceBounds)
      : base(sourceBounds)
    {
      TypeDenoter = typeDenoter;
      // These flags have private setters, so they cannot change after construction.
      IsConstantValue = isConstantValue;
      IsReadOnly = isReadOnly;
      DeclarationTypeName = declarationTypeName;
    }
  }
}
