/*
 * Supports the context analysis of assignments. AreAssignmentMembersCompatible decides whether an
 * assignment's right-hand side may be stored in its declared left-hand variable, first through
 * OperationTypeChecker and then through fallback rules for identifiers and object literals. For
 * object literals it asks ExtractTypes to turn the literal's machine object references into type
 * names and compares the first of them with the left-hand type.
 */
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.ContextAnalysis;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces;
using Telbezo.Palplus.SchedulerInterface.Interface;
using ADMachineObjectReference = Telbezo.Palplus.Base.MachineObjectReference;
using Type = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type;

namespace Telbezo.Palplus.Scripting
{
    /// <summary>
    /// Class contains almost static generic methods that are not belonging to the interpreter explicit 
    /// if used in templated datatypes the method might break.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Maps each non-null element to a type name: capability references yield their capability
        /// name, all others the script type denoter of their description name. Every non-null
        /// element must be an ADMachineObjectReference or the cast throws InvalidCastException.
        /// Null elements are skipped, so the result can be shorter than the input.
        /// </summary>
        public static IEnumerable<string> ExtractTypes(IEnumerable<object> list)
        {
            var types = new List<string>();
            foreach (var item in list)
            {
                if (item == null)
                    continue;

                var reference = (ADMachineObjectReference)item;

                types.Add(reference.IsCapabilityReference
                    ? reference.CapabilityName
                    : Type.GetScriptObjectTypeDenoter(reference.DescriptionName));
            }
            return types;
        }

        /// <summary>
        /// Returns true as soon as OperationTypeChecker accepts the pair. Otherwise only a
        /// qualified identifier or an object literal can still pass, and every other expression
        /// kind yields false. Example: lhs Integer with an identifier of type Set passes through
        /// the explicit rule, while an object literal whose first extracted type differs from lhs
        /// fails.
        /// </summary>
        public static bool AreAssignmentMembersCompatible(this Assignment assignment, IStaticSystemDataProvider systemDataProvider, ICommonNodeDataRegistry dataRegistry, IParameterDescriptionsRegistry parameterDescriptionsRegistry, IDataTypeRegistry dataTypeRegistry)
        {
            // get lhs type
            var lhsDeclaration = dataRegistry.Declarations[assignment.Variable.Id];
            var lhsType = dataTypeRegistry.GetDataType(lhsDeclaration.TypeDenoter);
            
            // get rhs type
            var rhsType = dataTypeRegistry.GetDataType(assignment.Expression);

            if (!OperationTypeChecker.IsAssignCompatible(lhsType, rhsType, systemDataProvider))
            {
                // if lhs is not compatible check if it is an object
                var objectRHS = assignment.Expression as ObjectLiteralExpression;
                if (objectRHS == null)
                {
                    // only object reference is handled - stop
                    // or we are assigning str to str %= asd(&x)

                    var identifierExpression = assignment.Expression as QualifiedIdentifierExpression;
                    if(identifierExpression != null)
                    {
                        if (rhsType == "Polymorphic" ||    // assign polymorphic parameter to whatever lhs we have
                            lhsType == "Polymorphic" ||
                            rhsType == lhsType ||           // str %= str
                            (rhsType == "Set" && lhsType == "Integer"))   // int %= set()
                        {
                            return true;
                        }
                        return false;
                    }

                    return false;
                }
                var templateDescription = parameterDescriptionsRegistry.ObjectParameterDescriptions[objectRHS.Id];
                if (templateDescription == null)
                    return false;

                // Only the first extracted type is compared. With no non-null enum values
                // FirstOrDefault yields null, which differs from any non-null lhs type.
                string description = ExtractTypes(templateDescription.EnumValues.EnumValues).FirstOrDefault();
                if (lhsType != description)
                    return false;
            }
            return true;
        }
    }
}
