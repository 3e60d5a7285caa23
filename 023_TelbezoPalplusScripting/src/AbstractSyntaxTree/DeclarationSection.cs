/*
 * Collects the constant, variable, scheduler and procedure sections of a program part and stores
 * each one as passed. No section is checked for null, and visitors are sent to
 * VisitDeclarationSection.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class DeclarationSection : Node
  {
    /// <inheritdoc/>
    public ConstantDeclarationSection OptionalConstantSection { get; private set; }

    /// <inheritdoc/>
    public VariableDeclarationSection OptionalVariableSection { get; private set; }

    /// <inheritdoc/>
    public ProcedureDeclarationSection OptionalProcedureSection { get; private set; }

    /// <inheritdoc/>
    public SchedulerDeclarationSection OptionalSchedulerSection { get; private set; }

    /// <inheritdoc/>
    public DeclarationSection(ConstantDeclarationSection optionalConstantSection, VariableDeclarationSection optionalVariableSection,
      SchedulerDeclarationSection optionalSchedulerSection, ProcedureDeclarationSection optionalProcedureSection,
      AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      // Note the constructor's parameter order: the scheduler section comes before the procedure
      // section, which differs from the order of the properties.
      OptionalConstantSection = optionalConstantSection;
      OptionalVariableSection = optionalVariableSection;
      OptionalSchedulerSection = optionalSchedulerSection;
      OptionalProcedureSection = optionalProcedureSection;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitDeclarationSection(this, argument);
    }
    #endregion
  }
}
