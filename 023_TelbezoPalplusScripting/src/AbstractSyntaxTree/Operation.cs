namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Operation.
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// OperationOr enumeration value.
        /// </summary>
        LogicalOr,
        /// <summary>
        /// OperationXor enumeration value.
        /// </summary>
        LogicalXor,
        /// <summary>
        /// OperationAnd enumeration value.
        /// </summary>
        LogicalAnd,
        /// <summary>
        /// OperationEqual enumeration value.
        /// </summary>
        Equal,
        /// <summary>
        /// OperationNotEqual enumeration value.
        /// </summary>
        NotEqual,
        /// <summary>
        /// OperationLessThan enumeration value.
        /// </summary>
        LessThan,
        /// <summary>
        /// OperationLessThanOrEqual enumeration value.
        /// </summary>
        LessThanOrEqual,
        /// <summary>
        /// OperationGreaterThanOrEqual enumeration value.
        /// </summary>
        GreaterThanOrEqual,
        /// <summary>
        /// OperationGreaterThan enumeration value.
        /// </summary>
        GreaterThan,
        /// <summary>
        /// OperationIs enumeration value.
        /// </summary>
        Is,
        /// <summary>
        /// OperationAddition enumeration value.
        /// </summary>
        Addition,
        /// <summary>
        /// OperationSubtraction enumeration value.
        /// </summary>
        Subtraction,
        /// <summary>
        /// OperationMultiplication enumeration value.
        /// </summary>
        Multiplication,
        /// <summary>
        /// OperationDivision enumeration value.
        /// </summary>
        Division,
        /// <summary>
        /// OperationModulo enumeration value.
        /// </summary>
        Modulo,
        /// <summary>
        /// OperationUnaryPlus enumeration value.
        /// </summary>
        UnaryPlus,
        /// <summary>
        /// OperationUnaryMinus enumeration value.
        /// </summary>
        UnaryMinus,
        /// <summary>
        /// OperationNot enumeration value.
        /// </summary>
        LogicalNot,
    }
}
