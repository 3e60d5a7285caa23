using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.SchedulerInterface.Sample;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 115
    /// </summary>
    public sealed class TypeDeclaration : Declaration, INodeWithDefaultValue
    {
        /// <summary>
        /// TypeDeclaration constructor comment.
        /// </summary>
        /// <param name="identifier">
        /// <code>string</code> value
        /// </param>
        public TypeDeclaration(string identifier)
            : this(identifier, null)
        {
            // The one-argument form uses the declaration node itself as its constant value, so a
            // type name evaluates to its own declaration; the two-argument form leaves
            // ConstantValue to the base.
            ConstantValue = this;
        }

        /// <summary>
        /// TypeDeclaration constructor comment.
        /// </summary>
        /// <param name="identifier">
        /// <code>string</code> value
        /// </param>
        /// <param name="defaultValue">
        /// <code>string</code> value
        /// </param>
        public TypeDeclaration(string identifier, object defaultValue)
            : base(new TypeDenoter(identifier), true, true, "Type", SourceBounds.ZeroBounds)
        {
            // Built-in type declarations carry no source position, hence ZeroBounds; the stored
            // default value is what variables of this type start with when no initializer is
            // given.
            DefaultValue = defaultValue;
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
            return visitor.VisitTypeDeclaration(this, argument);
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
            // Invariant culture keeps the text the same on every machine, for example "Type
            // 'Integer'".
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} '{1}'",
                                 DeclarationTypeName, TypeDenoter);
        }

        /// <summary>
        /// Default value of the node or null if there is no default value.
        /// </summary>
        public override object DefaultValue { get; protected set; }
    }
}
