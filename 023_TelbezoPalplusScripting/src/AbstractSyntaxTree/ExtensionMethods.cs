using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
	public static class ExtensionMethods
    {
        [UsedImplicitly]
        public static int GetIntValue(this Argument argument, IParameterDescription parameterDescription)
        {
            // A text value is read as an option name and mapped through the parameter's enum
            // values, so options like named modes can stand in for numbers.
            return argument.ArgumentExpression.ConstantValue is string
                ? (int)parameterDescription.EnumValues.GetValueByOptionName((string)argument.ArgumentExpression.ConstantValue)
                : GetIntValue(argument);
        }

        public static int GetIntValue(this Argument argument)
        {
            // This is an unboxing cast, so the value must be a boxed int exactly; a boxed long or
            // double throws InvalidCastException rather than converting.
            return (int)argument.ArgumentExpression.ConstantValue;
        }

        [UsedImplicitly]
        public static double GetDoubleValue(this Argument argument, IParameterDescription parameterDescription)
        {
            var stringValue = argument.ArgumentExpression.ConstantValue as string;
            if (stringValue != null)
            {
                return (double)parameterDescription.EnumValues.GetValueByOptionName(stringValue);
            }

            // Unlike the int path, this widens the value first, so an integer literal is accepted
            // for a decimal parameter.
            return (double)ContextAnalysis.OperationTypeChecker.ToSuperSetValue(typeof(double), argument.ArgumentExpression.ConstantValue);
        }
        [UsedImplicitly]
        public static bool GetBooleanValue(this Argument argument, IParameterDescription parameterDescription)
        {
            // Non-text values are unboxed directly and must already be bool.
            return argument.ArgumentExpression.ConstantValue is string
                ? (bool)parameterDescription.EnumValues.GetValueByOptionName((string)argument.ArgumentExpression.ConstantValue)
                : (bool)argument.ArgumentExpression.ConstantValue;
        }

        [UsedImplicitly]
        public static string GetStringValue(this Argument argument)
        {
            return argument.ArgumentExpression.String;
        }
		/// <summary>
		/// This extension method returns the argument for a given parameter.
		/// Nothing is checked!! We expect that the script was already checked by the ScriptValidation
		/// </summary>
		/// <param name="call">The Call for which we want to fetch the argument</param>
		/// <param name="argumentName">The name of the parameter that is associated with a given argument</param>
		/// <returns>The argument that is associated with the parameter name or throws an exception if none was found</returns>
		public static Argument GetArgument(this Call call, string argumentName)
		{
			// Names are compared with ordinal, case-sensitive equality, and if a parameter is
			// given twice the first argument wins.
			var result = call.Arguments.List.FirstOrDefault(p => p.ParameterName.String == argumentName);
			// The error names both the parameter and the call so the failing script line can be
			// found.
			if (result == null)
				throw new PalOperationFailedException(
					string.Format(CultureInfo.InvariantCulture, "No argument provided for parameter '{0}' in '{1}'",
						argumentName, call.Identifier.String));

			return result;
		}
    }
}
