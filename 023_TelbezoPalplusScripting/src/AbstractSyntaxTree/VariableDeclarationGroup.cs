using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.SchedulerInterface.Sample;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 126
    /// </summary>
    public class VariableDeclarationGroup : Node
    {
        /// <summary>
        /// Variables accessor member.
        /// </summary>
        /// <value>
        /// <code>ListNode<Identifier></code> value
        /// </value>
        public ListNode<Identifier> Variables { get; private set; }

        /// <summary>
        /// TypeDenoter accessor member.
        /// </summary>
        /// <value>
        /// <code>TypeDenoter</code> value
        /// </value>
        public TypeDenoter TypeDenoter { get; private set; }


        /// <summary>
        /// VariableDeclarationGroup constructor comment.
        /// </summary>
        /// <param name="variables">
        /// <code>Node</code> value
        /// </param>
        /// <param name="typeDenoter">
        /// <code>TypeDenoter</code> value
        /// </param>
        /// <param name="bounds">
        /// <code>SourceBounds</code> value
        /// </param>
        public VariableDeclarationGroup(Node variables, TypeDenoter typeDenoter, SourceBounds bounds)
            : base(bounds)
        {
            // The parser may deliver a single identifier or a list; CreateList turns either into a
            // list so visitors can handle both the same way.
            Variables = ListNode<Identifier>.CreateList(variables);
            // Every identifier in the group shares this one type denoter, as in "a, b: Integer".
            TypeDenoter = typeDenoter;
        }

        /// <summary>
        /// Visit method comment.
        /// </summary>
        /// <param name="visitor">
        /// <code>Visitor</code> value
        /// </param>
        /// <param name="argument">
        /// <code>Object</code> value
        /// </param>
        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitVariableDeclarationGroup(this, argument);
        }

        /// <summary>
        /// To string member.
        /// </summary>
        /// <returns>
        /// <code>string</code> value
        /// </returns>
		[SuppressMessage("Microsoft.Globalization", "CA1305")]
        public override string ToString()
        {
            // This prints something like "a, b: 'Integer'".
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}: '{1}'", Variables.ToString(", "), TypeDenoter);
        }
    }
}
