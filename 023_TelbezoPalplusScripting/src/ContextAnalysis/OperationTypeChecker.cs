namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
    using System;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.Units;
    using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
    using Telbezo.Palplus.SchedulerInterface.Interface;
    using Type = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type;

    /// <summary >
    ///   Provides services to determine the type of a resulting value after applying an operation.
    /// </summary >
    public static class OperationTypeChecker
    {
        /// <summary>
        ///   Gets the expected result type.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="leftType">Type of the left.</param>
        /// <param name="rightType">Type of the right.</param>
        /// <param name="systemDataProvider"></param>
        /// <returns>
        ///   The resulting data type when applying the operation to the given data types or the error type if the operation
        ///   cannot be applied on the given types.
        /// </returns>
        public static string GetExpectedResultType(Operation operation, 
                                                   string leftType, 
                                                   string rightType, 
                                                   IStaticSystemDataProvider systemDataProvider)
        {
            // Unknown types cannot give us a hint about what sort of result should be expected. So
            // leave it at that.
            if (Type.IsUnknownType(leftType) || Type.IsUnknownType(rightType))
            {
                // Either operand being Unknown makes the result Unknown for every operation, so an
                // Unknown never turns into Error at this stage.
                return "Unknown";
            }

            // Every operation not listed here, including the unary ones, throws instead of
            // returning Error, so callers have to route unary operations to the single-type
            // overload.
            switch (operation)
            {
                case Operation.LogicalOr:
                case Operation.LogicalXor:
                case Operation.LogicalAnd:
                    {
                        return GetLogicalResultType(leftType, rightType);
                    }

                case Operation.Equal:
                case Operation.NotEqual:
                    {
                        return GetEqualityResultType(leftType, rightType, systemDataProvider);
                    }

                case Operation.LessThan:
                case Operation.LessThanOrEqual:
                case Operation.GreaterThanOrEqual:
                case Operation.GreaterThan:
                    {
                        return GetRelationalResultType(leftType, rightType);
                    }

                case Operation.Is:
                    {
                        // The is-operator always returns boolean value, but can only be applied to data
                        // objects!
                        if (leftType == "DataType")
                        {
                            return "Error";
                        }

                        return "Boolean";
                    }

                case Operation.Addition:
                case Operation.Subtraction:
                    {
                        return GetAdditiveResultType(operation, leftType, rightType);
                    }

                case Operation.Multiplication:
                case Operation.Division:
                case Operation.Modulo:
                    {
                        return GetMultiplicativeResultType(operation, leftType, rightType);
                    }

                // Reaching this means a binary operation was passed that has no result rule, which
                // is a programming error and not a script type error.
                default:
                    throw new NotSupportedException(String.Format("Operation {0} not supported", operation));
            }
        }

        /// <summary>
        ///   Gets the expected result type.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="type">The type.</param>
        /// <returns>
        ///   The resulting data type when applying the operation to the given data type or the error type if the operation
        ///   cannot be applied on the given type.
        /// </returns>
        public static string GetExpectedResultType(Operation operation, string type)
        {
            if (Type.IsUnknownType(type))
            {
                return "Unknown";
            }

            switch (operation)
            {
                case Operation.UnaryPlus:
                case Operation.UnaryMinus:
                    {
                        // Unary plus and minus keep the operand type, so a quantity keeps its
                        // kind, for example Length stays Length.
                        if (Type.IsNumericType(type))
                        {
                            return type;
                        }

                        if (Type.IsQuantityType(type))
                        {
                            return type;
                        }

                        if (Type.IsVectorType(type))
                        {
                            return type;
                        }

                        return "Error";
                    }

                case Operation.LogicalNot:
                    {
                        if (type == "Boolean")
                        {
                            return "Boolean";
                        }

                        return "Error";
                    }

                default:
                    // Binary operations passed to this overload end up here and throw.
                    throw new NotSupportedException(String.Format("Operation {0} not supported for type {1}", operation, type));
            }
        }

        private static string GetLogicalResultType(string leftType, string rightType)
        {
            if (leftType == "Boolean" && rightType == "Boolean")
            {
                return "Boolean";
            }
            return "Error";
        }

        private static string GetEqualityResultType(string leftType, string rightType, IStaticSystemDataProvider systemDataProvider)
        {
            // Matrix of valid combinations...
            if (Type.IsNumericType(leftType) && Type.IsNumericType(rightType))
            {
                return "Boolean";
            }

            if (leftType == "Boolean" && rightType == "Boolean")
            {
                return "Boolean";
            }

            if (leftType == "String" && rightType == "String")
            {
                return "Boolean";
            }

            // Quantities compare only when both are the same kind, so Length against Time gives
            // Error.
            if (Type.IsQuantityType(leftType) && Type.IsQuantityType(rightType) && leftType == rightType)
            {
                return "Boolean";
            }

            // Special: comparison between data object and none returns true if and only if the data object's variable has been assigned.
            //          So e.g. sample variable is none if and only if sample variable has not been assigned.
            if (Type.IsObjectType(leftType, systemDataProvider) && rightType == "None")
            {
                return "Boolean";
            }

            // Polymorphic is accepted on the left only; a quantity on the left with Polymorphic on
            // the right falls through to Error.
            if (leftType == "Polymorphic" && Type.IsQuantityType(rightType))
            {
                return "Boolean";
            }

            if (Type.IsObjectType(leftType, systemDataProvider) && Type.IsObjectType(rightType, systemDataProvider))
            {
                return "Boolean";
            }

            if (Type.IsVectorType(leftType) && Type.IsVectorType(rightType))
            {
                return "Boolean";
            }

            // The String and Integer pairings with Polymorphic are accepted in both orders, unlike
            // the quantity one above.
            if (leftType == "Polymorphic")
            {
                if (rightType == "String" || rightType == "Integer")
                {
                    return "Boolean";
                }
            }

            if (leftType == "String" || leftType == "Integer")
            {
                if (rightType == "Polymorphic")
                {
                    return "Boolean";
                }
            }

            // Mixing kinds, for example Boolean with String or Float with Boolean, ends here.
            return "Error";
        }

        private static string GetRelationalResultType(string leftType, string rightType)
        {
            // Matrix of valid combinations...
            if (Type.IsNumericType(leftType) && Type.IsNumericType(rightType))
            {
                return "Boolean";
            }

            if (Type.IsQuantityType(leftType) && Type.IsQuantityType(rightType) && leftType == rightType)
            {
                return "Boolean";
            }

            // Any left type other than DataType itself is accepted against a DataType on the
            // right.
            if (leftType != "DataType" && rightType == "DataType") {
                return "Boolean";
            }

            if (leftType == "Polymorphic")
            {
                if (Type.IsQuantityType(rightType) || Type.IsSimpleType(rightType))
                {
                    return "Boolean";
                }
            }

            return "Error";
        }

        private static string GetAdditiveResultType(Operation operation, string leftType, string rightType)
        {
            // Matrix of valid combinations...
            if (Type.IsNumericType(leftType) && Type.IsNumericType(rightType))
            {
                // Two numbers widen to the broader type, so Integer plus Float gives Float.
                return GreatestCommonDataType(leftType, rightType);
            }

            // Strings can only be joined with addition; subtracting strings gives Error.
            if (leftType == "String" &&
                rightType == "String" &&
                operation == Operation.Addition)
            {
                return "String";
            }

            // This block has to come before the same-kind quantity rule, because Temperature plus
            // Temperature would otherwise give Temperature. Any temperature pairing not listed
            // below is Error.
            if (leftType == "Temperature" || leftType == "DeltaTemperature" ||
                rightType == "Temperature" || rightType == "DeltaTemperature")
            {
                if (operation == Operation.Addition)
                {
                    if (leftType == "DeltaTemperature" && rightType == "DeltaTemperature")
                    {
                        return "DeltaTemperature";
                    }
                    if (leftType == "Temperature" && rightType == "DeltaTemperature")
                    {
                        return "Temperature";
                    }
                    if (leftType == "DeltaTemperature" && rightType == "Temperature")
                    {
                        return "Temperature";
                    }
                }

                if (operation == Operation.Subtraction)
                {
                    if (leftType == "DeltaTemperature" && rightType == "DeltaTemperature")
                    {
                        return "DeltaTemperature";
                    }
                    // The difference of two absolute temperatures is a difference, so 30 minus 20
                    // gives a DeltaTemperature of 10.
                    if (leftType == "Temperature" && rightType == "Temperature")
                    {
                        return "DeltaTemperature";
                    }
                    if (leftType == "Temperature" && rightType == "DeltaTemperature")
                    {
                        return "Temperature";
                    }
                }

                // This covers DeltaTemperature minus Temperature and Temperature plus Temperature,
                // and any temperature combined with a different type.
                return "Error";
            }

            // Dyadic addition of two arbitrary quantity types of the same kind
            if (Type.IsQuantityType(leftType) && Type.IsQuantityType(rightType) && leftType == rightType)
            {
                return leftType;
            }

            // The result takes the right operand's type, so Polymorphic plus Length gives Length.
            if (leftType == "Polymorphic")
            {
                if (Type.IsQuantityType(rightType) || Type.IsSimpleType(rightType))
                {
                    return rightType;
                }
            }

            if (Type.IsVectorType(leftType) && Type.IsVectorType(rightType))
            {
                // Vectors of any two vector types add to the plain Vector type.
                return "Vector";
            }

            return "Error";
        }

        private static string GetMultiplicativeResultType(
            Operation operation, 
            string leftType, 
            string rightType)
        {
            // Only allow multiplication of two numbers are of kind length, speed and time (or any
            // combination of it).
            // Number * Unit = Unit
            // Unit * Number = Unit
            // Unit * Unit = Unit

            // Unit / Unit = Unit
            // Unit / Number = Unit

            // ------------------------------------
            // Multiplication
            // ------------------------------------
            if (operation == Operation.Multiplication)
            {
                // This numeric check comes first, so Integer times Float still widens to Float
                // before any quantity rule is tried.
                if (Type.IsNumericType(leftType) && Type.IsNumericType(rightType))
                {
                    return GreatestCommonDataType(leftType, rightType);
                }
                else if (leftType == "Temperature" || rightType == "Temperature")
                {
                    return "Error";
                }
                else if (Type.IsNumericType(leftType) && Type.IsQuantityType(rightType))
                {
                    return rightType;
                }
                else if (Type.IsQuantityType(leftType) && Type.IsNumericType(rightType))
                {
                    return leftType;
                }
                else if (Type.IsQuantityType(leftType) && Type.IsQuantityType(rightType))
                {
                    if (leftType == "Speed" && rightType == "Time")
                    {
                        return "Length";
                    }

                    if (leftType == "Time" && rightType == "Speed")
                    {
                        return "Length";
                    }

                    if (leftType == "Flow" && rightType == "Time")
                    {
                        return "Volume";
                    }

                    if (leftType == "Time" && rightType == "Flow")
                    {
                        return "Volume";
                    }

                    if (leftType == "AngularSpeed" && rightType == "Time")
                    {
                        return "Angle";
                    }

                    if (leftType == "Time" && rightType == "AngularSpeed")
                    {
                        return "Angle";
                    }

                    if (leftType == "Force" && rightType == "Length")
                    {
                        return "Torque";
                    }

                    if (leftType == "Length" && rightType == "Force")
                    {
                        return "Torque";
                    }
                }

                // A vector can be scaled by a number from either side, and the result is always
                // Vector.
                if ((Type.IsVectorType(leftType) && Type.IsNumericType(rightType)) || 
                    (Type.IsNumericType(leftType) && Type.IsVectorType(rightType))) 
                {
                    return "Vector";
                }
            }

            // ------------------------------------
            // Division
            // ------------------------------------
            else if (operation == Operation.Division)
            {
                // Integer divided by Integer stays Integer, so the result type does not widen to
                // Float even when the division has a remainder.
                if (leftType == "Integer" && rightType == "Integer") 
                {
                    return "Integer";
                }

                if (Type.IsNumericType(leftType) && Type.IsNumericType(rightType))
                {
                    return GreatestCommonDataType(leftType, rightType);
                }
                
                // Dividing a temperature by a DeltaTemperature gives a plain Float ratio; every
                // other pairing with Temperature is Error.
                if (leftType == "Temperature" || rightType == "Temperature")
                {
                    if (leftType == "Temperature" && rightType == "DeltaTemperature")
                    {
                        return "Float";
                    }

                    return "Error";
                }

                if (Type.IsQuantityType(leftType) && Type.IsNumericType(rightType))
                {
                    return leftType;
                }

                // This repeats the quantity rules inside the block below, so both copies must be
                // changed together.
                if (leftType == "Length" && rightType == "Time")
                {
                    return "Speed";
                }
                
                if (leftType == "Volume" && rightType == "Time")
                {
                    return "Flow";
                }

                if (leftType == "Angle" && rightType == "Time")
                {
                    return "AngularSpeed";
                }

                if (leftType == "Torque" && rightType == "Length")
                {
                    return "Force";
                }

                if (leftType == "Torque" && rightType == "Force")
                {
                    return "Length";
                }

                if (leftType == "Torque" && rightType == "Time")
                {
                    return "Power";
                }
                
                if (Type.IsQuantityType(leftType) && Type.IsQuantityType(rightType))
                {
                    if (leftType == "Length" && rightType == "Time")
                    {
                        return "Speed";
                    }
                    
                    if (leftType == "Volume" && rightType == "Time")
                    {
                        return "Flow";
                    }

                    if (leftType == "Angle" && rightType == "Time")
                    {
                        return "AngularSpeed";
                    }

                    // Same-kind quotients give a plain number, for example Length divided by
                    // Length gives Float.
                    if (leftType == rightType)
                    {
                        return "Float";
                    }
                    
                    if (leftType == "Torque" && rightType == "Length")
                    {
                        return "Force";
                    }

                    if (leftType == "Torque" && rightType == "Force")
                    {
                        return "Length";
                    }

                    if (leftType == "Torque" && rightType == "Time")
                    {
                        return "Power";
                    }
                }

                // A vector can be divided by a number, but a number cannot be divided by a vector.
                if (Type.IsVectorType(leftType) && Type.IsNumericType(rightType))
                {
                    return "Vector";
                }
            }
            
            // ------------------------------------
            // Modulo
            // ------------------------------------
            else if (operation == Operation.Modulo)
            {
                if (leftType == "Integer" && rightType == "Integer") 
                {
                    return "Integer";
                }

                if (leftType == "Integer" && rightType == "Float" ||
                    leftType == "Float"   && rightType == "Integer" ||
                    leftType == "Float"   && rightType == "Float") 
                {
                    return "Float";
                }
 
                if (leftType == "Temperature" || rightType == "Temperature")
                {
                    return "Error";
                }
                
                if (Type.IsQuantityType(leftType) && Type.IsNumericType(rightType))
                {
                    return leftType;
                }

                // The remainder of two quantities keeps the left operand's kind, even when the two
                // kinds differ.
                if (Type.IsQuantityType(leftType) && Type.IsQuantityType(rightType))
                {
                    return leftType;
                }
            }

            // This Polymorphic rule applies to multiplication, division and modulo, and is reached
            // only when no rule in the branches above returned.
            if (leftType == "Polymorphic")
            {
                if (Type.IsQuantityType(rightType) || Type.IsSimpleType(rightType))
                {
                    return rightType;
                }
            }
    
            return "Error";
        }

        /// <summary>
        /// Percentage outranks Float, and Float outranks Integer, so Percentage combined with Float
        /// gives Percentage.
        /// </summary>
        private static string GreatestCommonDataType(string type1, string type2)
        {
            if (type1 == "Percentage" || type2 == "Percentage")
            {
                return "Percentage";
            }

            if (type1 == "Float" || type2 == "Float")
            {
                return "Float";
            }

            return "Integer";
        }

        /// <summary>
        ///   Get the superset type of the given type: i.e. given an integer type, the float type will be returned, for all other types the input value is returned.
        /// </summary>
        /// <param name="type">A type.</param>
        /// <returns>The supertype of the given type.</returns>
        public static string GetSuperSetType(string type)
        {
            if (type == "Integer")
            {
                return "Float";
            }
        
            return type;
        }
        
        /// <summary>
        ///   Determine the common superset type of the two given types.
        /// </summary>
        /// <param name="type1">The first type.</param>
        /// <param name="type2">The second type.</param>
        /// <param name="systemDataProvider"></param>
        /// <returns>The super set type if this exists, Error otherwise.</returns>
        public static string DetermineSuperSetType(
            string type1, 
            string type2, 
            IStaticSystemDataProvider systemDataProvider)
        {
            // This is unlike GetSuperSetType: two Integers stay Integer here and are not widened.
            if (type1 == "Integer"  && type2 == "Integer") 
            {
                return "Integer";
            }

            if (type1 == "Integer"  && type2 == "Float") 
            {
                return "Float";
            }

            if (type1 == "Float"    && type2 == "Integer") 
            {
                return "Float";
            }

            if (type1 == "Float"    && type2 == "Float") 
            {
                return "Float";
            }

            // Only a None on the left is absorbed; a None on the right falls through to the
            // equality check below and gives Error.
            if (type1 == "None")
            {
                return type2;
            }

            if (Type.IsObjectType(type1, systemDataProvider) && Type.IsObjectType(type2, systemDataProvider)) 
            {
                // The base type of the two is returned; when the two object types are not
                // compatible in either direction, Error is returned.
                if (Type.IsObjectTypeCompatible(type1, type2, systemDataProvider))
                {
                    return type1;
                }

                if (Type.IsObjectTypeCompatible(type2, type1, systemDataProvider))
                {
                    return type2; // Superset determination. 
                }

                return "Error";
            }

            if (type1 != type2)
            {
                return "Error";
            }

            return type1;
        }
        
        /// <summary>
        ///   Converts the given data in to a superset type for the given target type.
        /// </summary>
        /// <param name="targetType">The target type in which superset the data is to be represented.</param>
        /// <param name="data">The data.</param>
        /// <returns>The data converted to a value of the given target type.</returns>
        public static object ToSuperSetValue(System.Type targetType, object data) 
        {
            if (targetType == typeof(double)) 
            {
                // Only int and float are widened to double; a value that is already a double goes
                // on unchanged to the return at the end.
                if (data is int || data is float) 
                {
                    return Convert.ToDouble(data, System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            if (targetType == typeof(double) && data is Quantity)
            {
                // Only a percentage quantity is turned into a number here; any other quantity is
                // returned unchanged.
                if (((Quantity)data).Unit.UnitSymbol == "%")
                {
                    // Inline hack: percentage quantity should be assignable to float variable by default.
                    return ((Quantity)data).ValueSI;
                }
            }

            return data;
        }

        /// <summary>
        ///   Converts the given data in to a float type as used inside the variable.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The data converted to floating point.</returns>
        public static object ConvertToFloat(object data)
        {
            if (data is double)
            {
                return data;
            }

            if (data is Quantity)
            {
                return ((Quantity)data).ValueSI;
            }

            // An int or a string is not accepted here; only a double or a Quantity can be
            // converted.
            throw new NotSupportedException($"Converting to float not supported for {data}");
        }

        /// <summary>
        ///   Determines whether the target type allows an assignment of data of the source type.
        /// </summary>
        /// <param name="targetType">The target type.</param>
        /// <param name="sourceType">The source type.</param>
        /// <param name="systemDataProvider"></param>
        /// <returns>
        ///   	<c>true</c> if the target type allows for assignment of the source data type; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsAssignCompatible(string targetType, string sourceType, IStaticSystemDataProvider systemDataProvider) 
        {
            if (targetType == "Error" || sourceType == "Error") 
            { 
                return false; 
            }

            if (Type.IsNumericType(targetType) && Type.IsNumericType(sourceType)) 
            {
                // A Float or Percentage target takes any number, but an Integer target takes only
                // an Integer, because narrowing is not allowed.
                if (targetType == "Percentage" || targetType == "Float") 
                {
                    return true;
                }

                return targetType == "Integer" && sourceType == "Integer";
            }

            if (Type.IsObjectType(targetType, systemDataProvider) && Type.IsObjectType(sourceType, systemDataProvider))
            {
                return Type.IsObjectTypeCompatible(targetType, sourceType, systemDataProvider);
            }
            
            // None can be assigned to any object variable, which leaves the variable unassigned.
            if (Type.IsObjectType(targetType, systemDataProvider) && sourceType == "None")
            {
                return true;
            }

            if (sourceType == "Unknown")
            {
                // The data type of a reference cannot be determined during static context analysis.
                // Dynamically, we always need to compare the data type of the reference to the
                // expected type and see if these two are compatible!

                return true;
            }

            // Any other pairing has to match exactly, so a quantity can only be assigned to a
            // quantity of the same kind.
            return targetType == sourceType;
        }
    }
}
