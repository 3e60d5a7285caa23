/*
 * A procedure declaration that visitors dispatch to VisitProgram instead of
 * VisitProcedureDeclaration, so the executable entry can be handled on its own. Construction,
 * properties and type derivation are all inherited.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    using System.Globalization;

    using Visitors;

    /// <summary>
    /// A program is an executable procedure declaration node of the AST
    /// </summary>
    public sealed class Program : ProcedureDeclaration
    {
        public Program(Heading heading, DeclarationSection optionalDeclarationSection,
            StatementBody statementBody, Helper.SourceBounds bounds)
        : base(heading, optionalDeclarationSection, statementBody, bounds)
        {
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitProgram(this, argument);
        }

        /// <summary>
        /// Uses the label "program" where the base class says "procedure".
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "program '{0}'", Heading.Identifier);
        }
    }
}
