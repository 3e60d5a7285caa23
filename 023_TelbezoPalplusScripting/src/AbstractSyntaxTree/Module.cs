namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    using System.Globalization;

    using Visitors;

    /// <summary>
    /// Root node of an abstract syntax tree
    /// </summary>
    public class Module : Node
    {
        /// <summary>
        /// Gets the module identifier.
        /// </summary>
        /// <value>The module identifier.</value>
        public Identifier Identifier { get; private set; }
        
        /// <summary>
        /// Gets the procedure declaration list.
        /// </summary>
        /// <value>The procedure declaration list.</value>
        public ListNode<ProcedureDeclaration> ProcedureDeclarationList { get; private set; }

        /// <summary>
        /// Builds the root node; the section may be null when the module declares no procedures.
        /// </summary>
        public Module(Identifier identifier, ProcedureDeclarationSection optionalDeclarationSection, Helper.SourceBounds bounds) 
        : base(bounds)
        {
            Identifier = identifier;
            // A missing declaration section becomes an empty list, so ProcedureDeclarationList is
            // never null and visitors can iterate it without a check.
            ProcedureDeclarationList = optionalDeclarationSection == null
                ? new ListNode<ProcedureDeclaration>()
                : optionalDeclarationSection.ProcedureDeclarationList;
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitModule(this, argument);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "module '{0}'", Identifier);
        }
    }
}
