/*
 * Evaluates the binary and unary operators of the scripting language on boxed runtime values:
 * ints, doubles, bools, strings, Quantity, Vector, MachineObjectReference and, for the type test,
 * TypeDeclaration. Each Do overload first deals with null operands through GetDefaultValue, then
 * switches on the operation and tests the operands' runtime types in a fixed order until one
 * pairing matches. Any pairing that no branch claims ends in the shared NotSupportedException at
 * the bottom of each method. Double and Quantity comparisons round both sides to FloatPrecision
 * decimals. Products and quotients of quantities map certain type pairs and percentages to
 * specific result units.
 */
using System;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.SchedulerInterface.Interface;

// ReSharper disable CompareOfFloatsByEqualityOperator
// ReSharper disable PossibleInvalidOperationException
namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
    /// <summary>
    /// Stateless, so calls from any number of evaluations do not affect each other; the only shared
    /// values are the percent symbol and the rounding precision.
    /// </summary>
    public static class OperationExecutor
    {
        /// <summary>
        /// Unit symbol that marks a Quantity as a percentage; every percentage branch below builds
        /// its result with this symbol.
        /// </summary>
        private const string PercentSign = "%";
        /// <summary>
        /// Number of decimal places passed to Math.Round before doubles and quantity SI values are
        /// compared; Math.Round accepts only 0 to 15 digits, so a larger value would make every
        /// rounded comparison throw ArgumentOutOfRangeException.
        /// </summary>
        public static int FloatPrecision
        {
            get { return 15; }
        }

        /// <summary>
        /// Builds a Quantity from a plain number and a script type name; a "Percentage" fraction is
        /// scaled to percent points, so 0.25 becomes a quantity of 25 with the percent symbol.
        /// </summary>
        private static Quantity CreateQuantity (double value, string type)
        {
            if (type == "Percentage")
            {
                return new Quantity(100.0 * value, PercentSign);
            }
            // Every other type name takes the SI unit that the AST Type helper maps it to, so the
            // value is read as already being in SI.
            return new Quantity(value, Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetSiUnit(type));
        }

        /// <summary>
        /// Applies a binary operator to two evaluated operands and returns the boxed result;
        /// systemDataProvider is used only by the Is test on polymorphic machine objects. The first
        /// branch that matches the operands' runtime types decides the result, so the order of the
        /// if blocks is part of the behaviour.
        /// </summary>
        public static object Do(Operation operation, object leftOperand, object rightOperand, IStaticSystemDataProvider systemDataProvider)
        {
            // Runtime type flags are computed once here, and every case below tests these flags
            // instead of repeating the type checks.
            var leftIsInt = leftOperand is int;
            var leftIsDouble = leftOperand is double;
            var leftIsBool = leftOperand is bool;
            var leftIsString = leftOperand is string;
            var leftIsQuantity = leftOperand is Quantity;
            var leftIsVector = leftOperand is Vector;
            var leftIsObject = leftOperand is MachineObjectReference;
            var leftIsNull = (leftOperand == null);

            var rightIsInt = rightOperand is int;
            var rightIsDouble = rightOperand is double;
            var rightIsBool = rightOperand is bool;
            var rightIsString = rightOperand is string;
            var rightIsQuantity = rightOperand is Quantity;
            var rightIsVector = rightOperand is Vector;
            // A TypeDeclaration can only appear as the right operand, because only the Is
            // operation reads it.
            var rightIsTypeDeclaration = rightOperand is TypeDeclaration;
            var rightIsObject = rightOperand is MachineObjectReference;
            var rightIsNull = (rightOperand == null);

            // Null on either side never reaches the typed branches, which is what keeps the
            // unboxing casts and the GetType calls in the final exception from seeing null.
            if (leftIsNull || rightIsNull)
            {
                // Null compares equal only to null: null != null gives false, and null != 5 gives
                // true.
                if ((operation == Operation.NotEqual))
                {
                    return !(leftIsNull == rightIsNull);
                }
                if ((operation == Operation.Equal))
                {
                    return (leftIsNull == rightIsNull);
                }
                // Any other operator with a null operand yields a neutral value instead of
                // throwing, for example false for comparisons and Quantity.Empty for arithmetic;
                // an operation that GetDefaultValue does not list throws
                // ArgumentOutOfRangeException.
                return GetDefaultValue(operation);
            }

            // Each case either returns from a matching type pairing or breaks out of the switch to
            // the NotSupportedException after it.
            switch (operation)
            {
            // The logical operators unbox both operands straight to bool, so a non-bool operand
            // throws InvalidCastException rather than NotSupportedException. Both operands are
            // already evaluated, so || and && cannot short-circuit anything here.
            case Operation.LogicalOr:
                return (((bool)leftOperand) || ((bool)rightOperand));
            case Operation.LogicalXor:
                return (((bool)leftOperand) ^ ((bool)rightOperand));
            case Operation.LogicalAnd:
                return (((bool)leftOperand) && ((bool)rightOperand));
            // Equality checks int and double against each other and against the SI value of a
            // Quantity. Bool, string, object reference and vector operands are compared only when
            // both sides have that type. Any mixed pairing that is not listed, such as bool with
            // int, falls through to the exception.
            case Operation.Equal:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    if (rightIsInt)
                        return leftValue == (int)rightOperand;
                    // Int against double or Quantity is compared exactly, without rounding, so 1
                    // == 1.0000000000000002 is false.
                    if (rightIsDouble)
                        return leftValue == (double)rightOperand;
                    if (rightIsQuantity)
                        return leftValue == ((Quantity)rightOperand).ValueSI;
                }
                if (leftIsDouble)
                {
                    var leftValue = (double)leftOperand;
                    if (rightIsInt)
                        return leftValue == (int)rightOperand;
                    // Both doubles are rounded to 15 decimals first, so values that differ only
                    // beyond the fifteenth decimal place count as equal.
                    if (rightIsDouble)
                        return Math.Round(leftValue, FloatPrecision) == Math.Round((double)rightOperand, FloatPrecision);
                    if (rightIsQuantity)
                        return Math.Round(leftValue, FloatPrecision) == Math.Round((((Quantity)rightOperand).ValueSI), FloatPrecision);
                }
                if (leftIsBool && rightIsBool)
                {
                    return (bool)leftOperand == (bool)rightOperand;
                }
                if (leftIsString && rightIsString)
                {
                    return (String)leftOperand == (String)rightOperand;
                }
                // A Quantity is compared through its SI value only; the units of the two sides are
                // not checked against each other.
                if (leftIsQuantity)
                {
                    var leftValueSi = ((Quantity)leftOperand).ValueSI;
                    if (rightIsInt)
                        return leftValueSi == (int)rightOperand;
                    if (rightIsDouble)
                        return Math.Round(leftValueSi, FloatPrecision) == Math.Round((double)rightOperand, FloatPrecision);
                    if (rightIsQuantity)
                        return Math.Round(leftValueSi, FloatPrecision) == Math.Round(((Quantity)rightOperand).ValueSI, FloatPrecision);
                }
                // Machine object references are equal when their ObjectId values match, whatever
                // else the two references hold.
                if (leftIsObject && rightIsObject)
                {
                    var leftMachineObjectReference = ((MachineObjectReference)leftOperand);
                    var rightMachineObjectReference = ((MachineObjectReference)rightOperand);

                    return leftMachineObjectReference.ObjectId == rightMachineObjectReference.ObjectId;
                }
                // Vector equality is whatever the Vector type's == operator defines.
                if (leftIsVector && rightIsVector)
                {
                    return ((Vector)leftOperand) == ((Vector)rightOperand);
                }
            } break;
            // Mirrors the Equal case branch for branch, negating each result, so any change to one
            // case has to be made to the other as well.
            case Operation.NotEqual:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    if (rightIsInt)
                        return !(leftValue == (int)rightOperand);
                    if (rightIsDouble)
                        return !(leftValue == (double)rightOperand);
                    if (rightIsQuantity)
                        return !(leftValue == (((Quantity)rightOperand).ValueSI));
                }
                if (leftIsDouble)
                {
                    var leftValue = (double)leftOperand;
                    if (rightIsInt)
                        return !(leftValue == (int)rightOperand);
                    if (rightIsDouble)
                        return !(Math.Round(leftValue, FloatPrecision) == Math.Round((double)rightOperand, FloatPrecision));
                    if (rightIsQuantity)
                        return !(Math.Round(leftValue, FloatPrecision) == Math.Round((((Quantity)rightOperand).ValueSI), FloatPrecision));
                }
                if (leftIsBool && rightIsBool)
                {
                    return !((bool)leftOperand == (bool)rightOperand);
                }
                if (leftIsString && rightIsString)
                {
                    return !((String)leftOperand == (String)rightOperand);
                }
                if (leftIsQuantity)
                {
                    var leftValueSi = ((Quantity)leftOperand).ValueSI;
                    if (rightIsInt)
                        return !(leftValueSi == (int)rightOperand);
                    if (rightIsDouble)
                        return !(Math.Round(leftValueSi, FloatPrecision) == Math.Round((double)rightOperand, FloatPrecision));
                    if (rightIsQuantity)
                        return !(Math.Round(leftValueSi, FloatPrecision) == Math.Round(((Quantity)rightOperand).ValueSI, FloatPrecision));
                }
                if (leftIsObject && rightIsObject)
                {
                    var leftMachineObjectReference = ((MachineObjectReference)leftOperand);
                    var rightMachineObjectReference = ((MachineObjectReference)rightOperand);

                    return leftMachineObjectReference.ObjectId != rightMachineObjectReference.ObjectId;
                }
                if (leftIsVector && rightIsVector)
                {
                    return ((Vector)leftOperand) != ((Vector)rightOperand);
                }
            } break;
            // The four ordering comparisons accept only int, double and Quantity operands;
            // strings, bools, vectors and object references fall through to NotSupportedException.
            case Operation.LessThan:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    if (rightIsInt)
                        return leftValue < (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue < (double)rightOperand;
                    if (rightIsQuantity)
                        return leftValue < ((Quantity)rightOperand).ValueSI;
                }
                if (leftIsDouble)
                {
                    var leftValue = (double)leftOperand;
                    if (rightIsInt)
                        return leftValue < (int)rightOperand;
                    if (rightIsDouble)
                        return Math.Round(leftValue, FloatPrecision) < Math.Round((double)rightOperand, FloatPrecision);
                    if (rightIsQuantity)
                        return Math.Round(leftValue, FloatPrecision) < Math.Round((((Quantity)rightOperand).ValueSI), FloatPrecision);
                }
                // Quantities are ordered by SI value alone, so a length can be compared with a
                // time without any error.
                if (leftIsQuantity)
                {
                    var leftValueSi = ((Quantity)leftOperand).ValueSI;
                    if (rightIsInt)
                        return leftValueSi < (int)rightOperand;
                    if (rightIsDouble)
                        return Math.Round(leftValueSi, FloatPrecision) < Math.Round((double)rightOperand, FloatPrecision);
                    if (rightIsQuantity)
                        return Math.Round(leftValueSi, FloatPrecision) < Math.Round(((Quantity)rightOperand).ValueSI, FloatPrecision);
                }
            } break;
            // Same type pairings and rounding rules as LessThan.
            case Operation.LessThanOrEqual:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    if (rightIsInt)
                        return leftValue <= (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue <= (double)rightOperand;
                    if (rightIsQuantity)
                        return leftValue <= ((Quantity)rightOperand).ValueSI;
                }
                if (leftIsDouble)
                {
                    var leftValue = (double)leftOperand;
                    if (rightIsInt)
                        return leftValue <= (int)rightOperand;
                    if (rightIsDouble)
                        return Math.Round(leftValue, FloatPrecision) <= Math.Round((double)rightOperand, FloatPrecision);
                    if (rightIsQuantity)
                        return Math.Round(leftValue, FloatPrecision) <= Math.Round((((Quantity)rightOperand).ValueSI), FloatPrecision);
                }
                if (leftIsQuantity)
                {
                    var leftValueSi = ((Quantity)leftOperand).ValueSI;
                    if (rightIsInt)
                        return leftValueSi <= (int)rightOperand;
                    if (rightIsDouble)
                        return Math.Round(leftValueSi, FloatPrecision) <= Math.Round((double)rightOperand, FloatPrecision);
                    if (rightIsQuantity)
                        return Math.Round(leftValueSi, FloatPrecision) <= Math.Round(((Quantity)rightOperand).ValueSI, FloatPrecision);
                }
            } break;
            // Same type pairings and rounding rules as LessThan.
            case Operation.GreaterThan:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    if (rightIsInt)
                        return leftValue > (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue > (double)rightOperand;
                    if (rightIsQuantity)
                        return leftValue > ((Quantity)rightOperand).ValueSI;
                }
                if (leftIsDouble)
                {
                    var leftValue = (double)leftOperand;
                    if (rightIsInt)
                        return leftValue > (int)rightOperand;
                    if (rightIsDouble)
                        return Math.Round(leftValue, FloatPrecision) > Math.Round((double)rightOperand, FloatPrecision);
                    if (rightIsQuantity)
                        return Math.Round(leftValue, FloatPrecision) > Math.Round((((Quantity)rightOperand).ValueSI), FloatPrecision);
                }
                if (leftIsQuantity)
                {
                    var leftValueSi = ((Quantity)leftOperand).ValueSI;
                    if (rightIsInt)
                        return leftValueSi > (int)rightOperand;
                    if (rightIsDouble)
                        return Math.Round(leftValueSi, FloatPrecision) > Math.Round((double)rightOperand, FloatPrecision);
                    if (rightIsQuantity)
                        return Math.Round(leftValueSi, FloatPrecision) > Math.Round(((Quantity)rightOperand).ValueSI, FloatPrecision);
                }
            } break;
            // Same type pairings and rounding rules as LessThan.
            case Operation.GreaterThanOrEqual:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    if (rightIsInt)
                        return leftValue >= (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue >= (double)rightOperand;
                    if (rightIsQuantity)
                        return leftValue >= ((Quantity)rightOperand).ValueSI;
                }
                if (leftIsDouble)
                {
                    var leftValue = (double)leftOperand;
                    if (rightIsInt)
                        return leftValue >= (int)rightOperand;
                    if (rightIsDouble)
                        return Math.Round(leftValue, FloatPrecision) >= Math.Round((double)rightOperand, FloatPrecision);
                    if (rightIsQuantity)
                        return Math.Round(leftValue, FloatPrecision) >= Math.Round((((Quantity)rightOperand).ValueSI), FloatPrecision);
                }
                if (leftIsQuantity)
                {
                    var leftValueSi = ((Quantity)leftOperand).ValueSI;
                    if (rightIsInt)
                        return leftValueSi >= (int)rightOperand;
                    if (rightIsDouble)
                        return Math.Round(leftValueSi, FloatPrecision) >= Math.Round((double)rightOperand, FloatPrecision);
                    if (rightIsQuantity)
                        return Math.Round(leftValueSi, FloatPrecision) >= Math.Round(((Quantity)rightOperand).ValueSI, FloatPrecision);
                }
            } break;

            // Type test with the declared type on the right; any other right operand breaks to
            // NotSupportedException.
            case Operation.Is:
            {
                if (rightIsTypeDeclaration)
                {
                    var typeDeclaration = ((TypeDeclaration)rightOperand).TypeDenoter.String;
                    // The left value's .NET runtime type is turned into the script's data type
                    // name so that it can be compared with the declared name.
                    var firstOperandType = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.ToDataType(leftOperand.GetType());

                    // For "Polymorphic" the left operand is cast to MachineObjectReference, which
                    // throws InvalidCastException for any other runtime type. Its DescriptionName
                    // and the declared type's .NET name are then passed to the type helper, which
                    // uses the system data provider to decide the match.
                    if(firstOperandType == "Polymorphic")
                    {
                        firstOperandType = ((MachineObjectReference) leftOperand).DescriptionName;

                        return AbstractSyntaxTree.Type.IsObjectOfACertainType(firstOperandType, AbstractSyntaxTree.Type.ToDotNetTypeName(typeDeclaration, systemDataProvider), systemDataProvider);
                    }

                    // Non-polymorphic values match only when the type names are identical strings.
                    return firstOperandType == typeDeclaration;
                }
            } break;
            // Addition keeps int for int + int and gives double when a double is involved. A
            // Quantity on either side gives a Quantity, and vectors and strings are added only to
            // their own kind.
            case Operation.Addition:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    if (rightIsInt)
                        return leftValue + (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue + (double)rightOperand;
                    // A bare number added to a Quantity is taken as a value in that quantity's SI
                    // unit, then Quantity addition is applied; 2 + q therefore adds 2 SI units to
                    // q.
                    if (rightIsQuantity)
                        return new Quantity(leftValue, ((Quantity)rightOperand).Unit.SIUnit) + (Quantity)rightOperand;
                }
                if (leftIsDouble)
                {
                    var leftValue = (double)leftOperand;
                    if (rightIsInt)
                        return leftValue + (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue + (double)rightOperand;
                    if (rightIsQuantity)
                        return new Quantity(leftValue, ((Quantity)rightOperand).Unit.SIUnit) + (Quantity)rightOperand;
                }
                if (leftIsQuantity)
                {
                    var leftValue = (Quantity)leftOperand;
                    // Starts as Quantity.Empty and is replaced by the right operand converted into
                    // a Quantity.
                    var rightValue = Quantity.Empty;

                    // A bare int or double on the right is likewise taken as a value in the left
                    // quantity's SI unit.
                    if (rightIsInt)
                        rightValue = new Quantity((int)rightOperand, leftValue.Unit.SIUnit);
                    else if (rightIsDouble)
                        rightValue = new Quantity((double)rightOperand, leftValue.Unit.SIUnit);
                    else if (rightIsQuantity)
                        rightValue = (Quantity)rightOperand;

                    return leftValue + rightValue;
                }
                if (leftIsVector && rightIsVector)
                {
                    return ((Vector)leftOperand) + ((Vector)rightOperand);
                }
                // String concatenation needs both sides to be strings; "a" + 1 falls through to
                // NotSupportedException.
                if (leftIsString && rightIsString)
                {
                    return ((string)leftOperand) + ((string)rightOperand);
                }
            } break;
            // Follows the same type rules as Addition; the only extra step is the temperature
            // handling for Quantity minus Quantity.
            case Operation.Subtraction:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    if (rightIsInt)
                        return leftValue - (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue - (double)rightOperand;
                    // The bare number becomes a Quantity in the right operand's SI unit before
                    // subtracting, so 5 - q means 5 SI units minus q.
                    if (rightIsQuantity)
                        return new Quantity(leftValue, ((Quantity)rightOperand).Unit.SIUnit) - (Quantity)rightOperand;
                }
                if (leftIsDouble)
                {
                    var leftValue = (double)leftOperand;
                    if (rightIsInt)
                        return leftValue - (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue - (double)rightOperand;
                    if (rightIsQuantity)
                        return new Quantity(leftValue, ((Quantity)rightOperand).Unit.SIUnit) - (Quantity)rightOperand;
                }
                if (leftIsQuantity)
                {
                    Quantity leftValue = (Quantity)leftOperand;
                    Quantity rightValue = Quantity.Empty;

                    if (rightIsInt)
                        rightValue = new Quantity((int)rightOperand, leftValue.Unit.SIUnit);
                    else if (rightIsDouble)
                        rightValue = new Quantity((double)rightOperand, leftValue.Unit.SIUnit);
                    else if (rightIsQuantity)
                        rightValue = (Quantity)rightOperand;

                    // Data types are read after rightValue has been converted, so a bare number on
                    // the right is classified by the SI unit it was just given.
                    var leftQuantityDataType = AbstractSyntaxTree.Type.GetQuantityDataType(leftValue);
                    var rightQuantityDataType = AbstractSyntaxTree.Type.GetQuantityDataType(rightValue);
                    if (leftQuantityDataType == AbstractSyntaxTree.Type.Temperature &&
                        rightQuantityDataType == AbstractSyntaxTree.Type.Temperature)
                    {
                        // Temperature minus temperature keeps the SI difference but tags it with
                        // the pool's "dK" unit instead of returning what Quantity's own
                        // subtraction would produce.
                        return new Quantity((leftValue - rightValue).ValueSI, UnitPool.GetSIUnit("dK"));
                    }

                    return leftValue - rightValue;
                }
                if (leftIsVector && rightIsVector)
                {
                    return ((Vector)leftOperand) - ((Vector)rightOperand);
                }
            } break;
            // Multiplication scales a Quantity by a bare number in that quantity's own unit. It
            // combines two quantities through a table of type pairs, and it scales vectors by
            // numbers or by a percentage.
            case Operation.Multiplication:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    if (rightIsInt)
                        return leftValue * (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue * (double) rightOperand;
                    if (rightIsQuantity)
                    {
                        var rightValue = (Quantity) rightOperand;
                        // The number multiplies the value in the quantity's own unit, and the
                        // result keeps that unit's symbol; 3 times a percentage holding 20 gives
                        // 60 with the percent symbol.
                        return new Quantity(leftValue * rightValue.ValueUnit, rightValue.Unit.UnitSymbol == PercentSign ? PercentSign : rightValue.Unit.UnitSymbol);
                    }
                    if (rightIsVector)
                        return leftValue * (Vector) rightOperand;
                }
                if (leftIsDouble)
                {
                    var leftValue = (double) leftOperand;
                    if (rightIsInt)
                        return leftValue * (int) rightOperand;
                    if (rightIsDouble)
                        return leftValue * (double) rightOperand;
                    if (rightIsQuantity)
                    {
                        var rightValue = (Quantity) rightOperand;
                        return new Quantity(leftValue*rightValue.ValueUnit, rightValue.Unit.UnitSymbol == PercentSign ? PercentSign : rightValue.Unit.UnitSymbol);
                    }
                    if (rightIsVector)
                        return leftValue * (Vector) rightOperand;
                }
                // For a Quantity on the left the unit symbol to keep is fixed once and reused by
                // both the int and double branches.
                if (leftIsQuantity)
                {
                    Quantity leftQuantity = (Quantity) leftOperand;
                    string newUnitSymbol = leftQuantity.Unit.UnitSymbol == PercentSign ? PercentSign : leftQuantity.Unit.UnitSymbol;

                    if(rightIsInt)
                        return new Quantity(leftQuantity.ValueUnit * (int) rightOperand, newUnitSymbol);
                    if(rightIsDouble)
                        return new Quantity(leftQuantity.ValueUnit * (double) rightOperand, newUnitSymbol);
                    if (rightIsQuantity)
                    {
                        Quantity rightQuantity = (Quantity) rightOperand;
                        var leftQuantityType = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(leftQuantity);
                        var rightQuantityType = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity);
                        // The percentage pairs are tested before the physical type pairs, so a
                        // percentage operand never reaches the Speed, Flow, AngularSpeed or Force
                        // rules.
                        if (leftQuantityType == AbstractSyntaxTree.Type.Percentage &&
                            rightQuantityType == AbstractSyntaxTree.Type.Percentage)
                        {
                            // The product of two percentages stays a percentage: 50 % times 20 %
                            // gives 0.01 × 50 × 20 = 10 %.
                            return new Quantity(0.01 * (leftQuantity.ValueUnit)*(rightQuantity.ValueUnit), PercentSign);
                        }
                        // A percentage scales the other quantity in that quantity's own unit: 50 %
                        // times 4 m gives 0.01 × 50 × 4 = 2 with the symbol m.
                        if (leftQuantityType == AbstractSyntaxTree.Type.Percentage)
                        {
                            return new Quantity(0.01 * (leftQuantity.ValueUnit) * (rightQuantity.ValueUnit), rightQuantity.Unit.UnitSymbol);
                        }
                        if (rightQuantityType == AbstractSyntaxTree.Type.Percentage)
                        {
                            return new Quantity(0.01 * (leftQuantity.ValueUnit) * (rightQuantity.ValueUnit), leftQuantity.Unit.UnitSymbol);
                        }
                        // Speed times time, in either order, multiplies the SI values and tags the
                        // product with the pool's SI unit for "m".
                        if ((leftQuantityType == AbstractSyntaxTree.Type.Speed && rightQuantityType == AbstractSyntaxTree.Type.Time)
                            || (leftQuantityType == AbstractSyntaxTree.Type.Time && rightQuantityType == AbstractSyntaxTree.Type.Speed))
                        {
                            return new Quantity(leftQuantity.ValueSI*rightQuantity.ValueSI, UnitPool.GetSIUnit("m"));
                        }
                        // Flow times time, in either order, gives an SI product with the pool's SI
                        // unit for "mL".
                        if ((leftQuantityType == AbstractSyntaxTree.Type.Flow && rightQuantityType == AbstractSyntaxTree.Type.Time)
                            || (leftQuantityType == AbstractSyntaxTree.Type.Time && rightQuantityType == AbstractSyntaxTree.Type.Flow))
                        {
                            return new Quantity(leftQuantity.ValueSI * rightQuantity.ValueSI, UnitPool.GetSIUnit("mL"));
                        }
                        // Here the time factor enters as its SI value and the angular speed as its
                        // value in its own unit, whichever side each is on, and the product is
                        // tagged with "rad".
                        if ((leftQuantityType == AbstractSyntaxTree.Type.AngularSpeed && rightQuantityType == AbstractSyntaxTree.Type.Time)
                            || (leftQuantityType == AbstractSyntaxTree.Type.Time && rightQuantityType == AbstractSyntaxTree.Type.AngularSpeed))
                        {
                            return new Quantity(leftQuantityType == AbstractSyntaxTree.Type.Time ? leftQuantity.ValueSI*rightQuantity.ValueUnit : leftQuantity.ValueUnit*rightQuantity.ValueSI, UnitPool.GetSIUnit("rad"));
                        }
                        // Force times length, in either order, gives an SI product tagged with the
                        // pool's "Nm" unit.
                        if ((leftQuantityType == AbstractSyntaxTree.Type.Force && rightQuantityType == AbstractSyntaxTree.Type.Length)
                            || (leftQuantityType == AbstractSyntaxTree.Type.Length && rightQuantityType == AbstractSyntaxTree.Type.Force))
                        {
                            return new Quantity(leftQuantity.ValueSI * rightQuantity.ValueSI, UnitPool.GetSIUnit("Nm"));
                        }
                        // Every other pair of quantities returns a bare double, the product of the
                        // SI values, with no unit attached.
                        return leftQuantity.ValueSI*rightQuantity.ValueSI;
                    }
                    // Quantity times vector is handled only for a percentage, which scales the
                    // vector by its SI value; any other quantity falls through to
                    // NotSupportedException.
                    if (rightIsVector)
                    {
                        var rightVector = (Vector) rightOperand;
                        var leftQuantityType = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(leftQuantity);
                        if (leftQuantityType == AbstractSyntaxTree.Type.Percentage)
                        {
                            return leftQuantity.ValueSI*rightVector;
                        }
                    }
                }
                // A vector can be scaled by an int, a double or a percentage Quantity; an int
                // factor is widened to double before the vector operator is applied.
                if (leftIsVector)
                {
                    var leftVector = (Vector)leftOperand;
                    if (rightIsInt)
                        return leftVector * (double)(int)rightOperand;
                    if (rightIsDouble)
                        return leftVector * (double)rightOperand;
                    if (rightIsQuantity)
                    {
                        Quantity rightQuantity = (Quantity)rightOperand;
                        string rightQuantityType = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity);
                        if (rightQuantityType == AbstractSyntaxTree.Type.Percentage)
                        {
                            return leftVector * rightQuantity.ValueSI;
                        }
                    }
                }
            } break;
            // Division follows the same type layout as multiplication and adds its own table of
            // quantity quotients.
            case Operation.Division:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    // Int by int is C# integer division: 7 / 2 gives 3, and a zero divisor throws
                    // DivideByZeroException. Once a double is involved the result is IEEE, so 1 /
                    // 0.0 is infinity.
                    if (rightIsInt)
                        return leftValue / (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue / (double)rightOperand;
                    if (rightIsQuantity)
                    {
                        var rightValue = (Quantity) rightOperand;
                        // The number is divided by the value in the quantity's own unit, and the
                        // result keeps that unit's symbol; 10 divided by a quantity holding 4
                        // gives 2.5 in that unit.
                        return new Quantity(leftValue/rightValue.ValueUnit, rightValue.Unit.UnitSymbol == PercentSign ? PercentSign : rightValue.Unit.UnitSymbol);
                    }
                }
                if (leftIsDouble)
                {
                    var leftValue = (double) leftOperand;
                    if (rightIsInt)
                        return leftValue / (int) rightOperand;
                    if (rightIsDouble)
                        return leftValue / (double) rightOperand;
                    if (rightIsQuantity)
                    {
                        var rightValue = (Quantity) rightOperand;
                        // When a double is divided by a percentage, the divisor's SI value is used
                        // and the quotient is multiplied by 100 with the percent symbol. For other
                        // quantities the divisor is its value in its own unit, and the result
                        // keeps that unit's symbol.
                        return new Quantity(rightValue.Unit.UnitSymbol == PercentSign ? leftValue/rightValue.ValueSI*100.0 : leftValue/rightValue.ValueUnit, rightValue.Unit.UnitSymbol == PercentSign ? PercentSign : rightValue.Unit.UnitSymbol);
                    }
                }
                if (leftIsQuantity)
                {
                    var leftQuantity = (Quantity) leftOperand;
                    string newUnitSymbol = leftQuantity.Unit.UnitSymbol == PercentSign ? PercentSign : leftQuantity.Unit.UnitSymbol;

                    // A quantity divided by a bare number divides the value in its own unit, and
                    // the division is floating-point even for an int divisor.
                    if (rightIsInt)
                        return new Quantity(leftQuantity.ValueUnit / (int)rightOperand, newUnitSymbol);
                    if (rightIsDouble)
                        return new Quantity(leftQuantity.ValueUnit / (double)rightOperand, newUnitSymbol);

                    if (rightIsQuantity)
                    {
                        Quantity rightQuantity = (Quantity) rightOperand;
                        // The quotient table is checked in order: length, volume and angle over
                        // time come first, then the percentage pairs, then torque over length,
                        // force or time. The first matching pair sets the result unit.
                        if ((Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(leftQuantity) == AbstractSyntaxTree.Type.Length)
                            && (Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity) == AbstractSyntaxTree.Type.Time))
                        {
                            return new Quantity(leftQuantity.ValueSI/rightQuantity.ValueSI, UnitPool.GetSIUnit("m/s"));
                        }
                        if ((Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(leftQuantity) == AbstractSyntaxTree.Type.Volume)
                            && (Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity) == AbstractSyntaxTree.Type.Time))
                        {
                            return new Quantity(leftQuantity.ValueSI / rightQuantity.ValueSI, UnitPool.GetSIUnit("mL/s"));
                        }
                        if ((Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(leftQuantity) == AbstractSyntaxTree.Type.Angle)
                            && (Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity) == AbstractSyntaxTree.Type.Time))
                        {
                            // Angle over time takes its unit from UnitPool.GetUnit("rad/s") rather
                            // than GetSIUnit, unlike the other branches in this table.
                            return new Quantity(leftQuantity.ValueSI / rightQuantity.ValueSI, UnitPool.GetUnit("rad/s"));
                        }
                        if ((Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(leftQuantity) == AbstractSyntaxTree.Type.Percentage)
                            && (Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity) == AbstractSyntaxTree.Type.Percentage))
                        {
                            // A percentage divided by a percentage is the ratio of their SI values
                            // times 100, given the percent symbol.
                            return new Quantity(leftQuantity.ValueSI / rightQuantity.ValueSI * 100.0, PercentSign);
                        }
                        // A non-percentage divided by a percentage keeps the left operand's SI
                        // unit symbol, and the SI values are divided with no factor of 100.
                        if ((Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(leftQuantity) != AbstractSyntaxTree.Type.Percentage)
                            && (Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity) == AbstractSyntaxTree.Type.Percentage))
                        {
                            return new Quantity(leftQuantity.ValueSI / rightQuantity.ValueSI, leftQuantity.Unit.SIUnitSymbol);
                        }
                        if ((Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(leftQuantity) == AbstractSyntaxTree.Type.Torque)
                            && (Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity) == AbstractSyntaxTree.Type.Length))
                        {
                            return new Quantity(leftQuantity.ValueSI / rightQuantity.ValueSI, UnitPool.GetSIUnit("N"));
                        }
                        if ((Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(leftQuantity) == AbstractSyntaxTree.Type.Torque)
                            && (Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity) == AbstractSyntaxTree.Type.Force))
                        {
                            return new Quantity(leftQuantity.ValueSI / rightQuantity.ValueSI, UnitPool.GetSIUnit("m"));
                        }
                        if ((Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(leftQuantity) == AbstractSyntaxTree.Type.Torque) &&
                            (Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity) == AbstractSyntaxTree.Type.Time))
                        {
                            return new Quantity(leftQuantity.ValueSI / rightQuantity.ValueSI, UnitPool.GetSIUnit("W"));
                        }
                        // Any other pair of quantities returns a bare double, the quotient of the
                        // SI values.
                        return leftQuantity.ValueSI/rightQuantity.ValueSI;
                    }
                }
                // A vector divided by a number is rebuilt component by component; dividing by a
                // Quantity is supported only for a percentage, and the components are divided by
                // its SI value.
                if (leftIsVector)
                {
                    var leftVector = (Vector)leftOperand;
                    if (rightIsInt)
                        return new Vector(leftVector.QuantityX/(int)rightOperand, leftVector.QuantityY/(int)rightOperand, leftVector.QuantityZ/(int)rightOperand);
                    if (rightIsDouble)
                        return new Vector(leftVector.QuantityX/(double)rightOperand, leftVector.QuantityY/(double)rightOperand, leftVector.QuantityZ/(double)rightOperand);
                    if (rightIsQuantity)
                    {
                        Quantity rightQuantity = (Quantity)rightOperand;
                        if (Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type.GetQuantityDataType(rightQuantity) == AbstractSyntaxTree.Type.Percentage)
                        {
                            return new Vector(leftVector.QuantityX/rightQuantity.ValueSI, leftVector.QuantityY/rightQuantity.ValueSI, leftVector.QuantityZ / rightQuantity.ValueSI);
                        }
                    }
                }
            } break;
            // Modulo accepts only int and double operands; a Quantity, a vector or any other type
            // falls through to NotSupportedException.
            case Operation.Modulo:
            {
                if (leftIsInt)
                {
                    var leftValue = (int)leftOperand;
                    // The left int is widened first, so even int % int returns a boxed double: 7 %
                    // 2 gives 1.0. A zero divisor gives NaN instead of throwing.
                    if (rightIsInt)
                        return (double)leftValue % (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue % (double)rightOperand;
                }
                if (leftIsDouble)
                {
                    var leftValue = (double)leftOperand;
                    if (rightIsInt)
                        return leftValue % (int)rightOperand;
                    if (rightIsDouble)
                        return leftValue % (double)rightOperand;
                }
            } break;
            }
            // Both operands are non-null here because nulls returned earlier, so the GetType calls
            // in the message cannot fail.
            throw new NotSupportedException(
                string.Format(CultureInfo.InvariantCulture, "Binary operation not supported for {0} {1} {2}",
                    leftOperand.GetType(), operation, rightOperand.GetType()));
        }

        /// <summary>
        /// Supplies the result of an operator when an operand is null, so expressions that meet a
        /// missing value still produce a value instead of throwing.
        /// </summary>
        private static object GetDefaultValue(Operation operation)
        {
            switch (operation)
            {
            case Operation.LogicalOr:
            case Operation.LogicalXor:
            case Operation.LogicalAnd:
            case Operation.Equal:
            case Operation.NotEqual:
            case Operation.LessThan:
            case Operation.LessThanOrEqual:
            case Operation.GreaterThanOrEqual:
            case Operation.GreaterThan:
            case Operation.Is:
            case Operation.LogicalNot:
                // Comparisons, logical operators and the type test report false when a value is
                // missing.
                return false;
            case Operation.Addition:
            case Operation.Subtraction:
            case Operation.Multiplication:
            case Operation.Division:
                // Binary arithmetic gives Quantity.Empty, so the result type does not depend on
                // the operand that was present.
                return Quantity.Empty;
            case Operation.Modulo:
            case Operation.UnaryPlus:
            case Operation.UnaryMinus:
                // Modulo and the unary sign operators give a boxed int 0, not a double.
                return 0;

            default:
                // An operation not listed above throws here, and so does a null operand passed
                // with it.
                throw new ArgumentOutOfRangeException("operation");
            }
        }

        /// <summary>
        /// Applies a unary operator; a binary operation passed here ends in NotSupportedException,
        /// unless the operand is null, in which case GetDefaultValue decides the result.
        /// </summary>
        public static object Do(Operation operation, object singleOperand)
        {
            // A null operand yields the operation's default: 0 for the sign operators and false
            // for LogicalNot.
            if(singleOperand == null)
                return GetDefaultValue(operation);

            var operandIsInt = singleOperand is int;
            var operandIsDouble = singleOperand is double;
            var operandIsQuantity = singleOperand is Quantity;
            var operandIsVector = singleOperand is Vector;

            switch (operation)
            {
            // Unary plus returns the operand unchanged, whatever its type, including strings and
            // bools.
            case Operation.UnaryPlus:
                return singleOperand;
            // Negation is applied only to int, double, Quantity and Vector, each through its own
            // minus operator; other types break out to the exception.
            case Operation.UnaryMinus:
                if(operandIsInt)
                    return -(int)singleOperand;
                if(operandIsDouble)
                    return -(double)singleOperand;
                if(operandIsQuantity)
                    return -(Quantity)singleOperand;
                if(operandIsVector)
                    return -(Vector)singleOperand;
                break;
            // The operand is unboxed to bool, so a non-bool operand throws InvalidCastException.
            case Operation.LogicalNot:
                return !(bool)singleOperand;
            }
            // Reached for unary minus on an unsupported type and for any operation this switch
            // does not handle.
            throw new NotSupportedException(
                string.Format(CultureInfo.InvariantCulture, "Unary operation not supported for {0} {1}",
                    operation, singleOperand.GetType()));
        }
    }
}
