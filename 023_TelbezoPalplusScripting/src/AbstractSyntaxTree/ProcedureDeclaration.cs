/*
 * Holds a procedure's heading, its optional local declarations and its statement body, and takes
 * its declared type from the heading's return type.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    using System.Globalization;

    /// <summary>
    /// Class for global parts of procedure declaration syntax nodes
    /// </summary>
    public class ProcedureDeclaration : Declaration
    {
        public Heading Heading{ get; private set; }
        public DeclarationSection OptionalDeclarationSection{ get; private set; }
        public StatementBody StatementBody{ get; private set; }

        public bool IsFunctionProcedure
        {
            get { return Heading.FormalParameterSection.IsFunctionProcedure; }
        }

        /// <summary>
        /// The return type from the heading's formal parameter section becomes the declaration's
        /// type. The second base argument is true exactly when there is no return type. Heading is
        /// read inside the base call, before the body runs, so it must not be null.
        /// </summary>
        public ProcedureDeclaration(Heading heading, DeclarationSection optionalDeclarationSection,
            StatementBody statementBody, Helper.SourceBounds bounds)
        : base(heading.FormalParameterSection.OptionalReturnType, heading.FormalParameterSection.OptionalReturnType == null,
            true, "procedure", bounds)
        {
            Heading = heading;
            OptionalDeclarationSection = optionalDeclarationSection;
            StatementBody = statementBody;
        }

        public override object Visit(Visitors.IVisitor visitor, object argument)
        {
            return visitor.VisitProcedureDeclaration(this, argument);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "procedure '{0}'", Heading.Identifier);
        }
    }
}
