/*
 * Names each operator kind an Operator node can carry; a compound assignment reuses the value of
 * its base operator instead of having entries of its own.
 */
namespace MisaBex.UnrealScriptDomainObjectModel.Enums
{
    /// <summary>
    /// Operators: the binary ones first, then the unary ones (Not to Decrement).
    /// </summary>
    public enum OperatorTypes
    {
        /// <summary>
        /// Plus has the value zero, which an AssignmentOperator takes when it is built without a
        /// base operator.
        /// </summary>
        Plus,
        Minus,
        Multiply,
        Divide,
        Modulo,
        Power,
        Less,
        Greater,
        LessOrEqual,
        GreaterOrEqual,
        Equal,
        NotEqual,
        ApproxEqual,
        LogicalAnd,
        LogicalOr,
        LogicalXor,
        BitwiseAnd,
        BitwiseOr,
        BitwiseXor,
        ShiftLeft,
        ShiftRight,
        UnsignedShiftRight,
        Concat,
        ConcatSpace,
        Dot,
        Cross,
        ClockwiseFrom,
        Not,
        Negate,
        BitwiseNot,
        Increment,
        Decrement
    }
}
