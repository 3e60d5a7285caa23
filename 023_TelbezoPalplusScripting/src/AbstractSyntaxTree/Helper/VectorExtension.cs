/*
 * Extension methods that read a vector's X, Y or Z component by member name and report that
 * component's data type. Both methods switch on the same three case-sensitive names. A component
 * whose unit symbol is empty is treated as a plain number: its ValueUnit, with type "Float". Any
 * other component is returned as its Quantity, with the type that Type.GetQuantityDataType gives
 * for it. An unrecognised name gives null or "Error".
 */
using System.Diagnostics.CodeAnalysis;
using Telbezo.Palplus.Base.Mathematics;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper
{
    /// <summary>
    /// Vector extension.
    /// </summary>
    [SuppressMessage("Design","CDRKTV1309:A method can be made an extension method if there are no instance method calls.", Justification="Called on VectorExtension object.")]
    public static class VectorExtension
    {
        /// <summary>
        /// Returns member value
        /// </summary>
        /// <param name="vector"></param>
        /// <param name="member"></param>
        /// <returns></returns>
        public static object GetMemberValue(this Vector vector, string member)
        {
            // Matching is case-sensitive, so "x" falls through to the default and yields null
            // rather than the X component.
            switch (member)
            {
                case "X":
                    return (vector.UnitX.UnitSymbol == string.Empty) ? (object)vector.QuantityX.ValueUnit : vector.QuantityX;
                case "Y":
                    return (vector.UnitY.UnitSymbol == string.Empty) ? (object)vector.QuantityY.ValueUnit : vector.QuantityY;
                case "Z":
                    return (vector.UnitZ.UnitSymbol == string.Empty) ? (object)vector.QuantityZ.ValueUnit : vector.QuantityZ;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns datatype of member
        /// </summary>
        /// <param name="vector"></param>
        /// <param name="member"></param>
        /// <returns></returns>
        public static string GetMemberDataType(this Vector vector, string member)
        {
            // An empty vector gives "Unknown" before the member name is checked, so a bad name on
            // an empty vector reports "Unknown", not "Error".
            if (vector.IsEmpty)
            {
                return "Unknown";
            }
            switch (member)
            {
                case "X":
                    return (vector.UnitX.UnitSymbol == string.Empty) ? "Float" : Type.GetQuantityDataType(vector.QuantityX);
                case "Y":
                    return (vector.UnitY.UnitSymbol == string.Empty) ? "Float" : Type.GetQuantityDataType(vector.QuantityY);
                case "Z":
                    return (vector.UnitZ.UnitSymbol == string.Empty) ? "Float" : Type.GetQuantityDataType(vector.QuantityZ);
                default:
                    return "Error";
            }
        }
    }
}
