using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 123
    /// </summary>
    public class VariableDeclaration : StorageLocationDeclaration
    {
        /// <summary>
        /// VariableDeclaration constructor comment.
        /// </summary>
        /// <param name="name">
        /// <code>Identifier</code> value
        /// </param>
        /// <param name="typeDenoter">
        /// <code>TypeDenoter</code> value
        /// </param>
        /// <param name="dataType">
        /// The dataType.
        /// </param>
        /// <param name="bounds">
        /// <code>SourceBounds</code> value
        /// </param>
        public VariableDeclaration(Identifier name, TypeDenoter typeDenoter, string dataType, SourceBounds bounds)
            : base(name, typeDenoter, false, false, "Variable", bounds)
        {
            // The default value is chosen from the resolved data type string, not from the type
            // denoter, because the denoter may still carry the placeholder type.
            SetDefaultValue(dataType);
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
            return visitor.VisitVariableDeclaration(this, argument);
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
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} '{1}'",
                                 DeclarationTypeName, Name);
        }

        /// <summary>
        /// Initialises the nodes default value depending on its datatype
        /// </summary>
        /// <param name="dataType">Datatype of the current node</param>
		[SuppressMessage("Microsoft.Globalization", "CA1307")]
        private void SetDefaultValue(string dataType)
        {
            // Quantity and vector types are checked before simple types, so their own defaults
            // take precedence over the switch below.
            if (Type.IsQuantityType(dataType))
            {
                DefaultValue = Type.GetQuantityDefaultValue(dataType);
            }
            else if (Type.IsVectorType(dataType))
            {
                DefaultValue = Type.GetVectorDefaultValue();
            }
            else if (Type.IsSimpleType(dataType))
            {
                switch (dataType)
                {
                    case "Integer":
                        DefaultValue = 0;
                        break;
                    case "Float":
                        DefaultValue = 0.0;
                        break;
                    case "Boolean":
                        DefaultValue = false;
                        break;
                    case "String":
                        // A String variable starts out as null, not as an empty string.
                        DefaultValue = null;
                        break;
                    // Any other simple type keeps whatever default value the base class provides.
                    default:
                        break;
                }
            }
        }
    }
}
