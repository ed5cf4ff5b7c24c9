namespace Foundation.Reflection
{
    /// <summary>
    /// Defines an enumeration of binary operation types.
    /// </summary>
    public enum BinaryOperationType
    {
        /// <summary>
        /// Indicates the binary operation is not known.
        /// </summary>
        Unknown,
        /// <summary>
        /// Indicates a multiply operation.
        /// </summary>
        Multiply,
        /// <summary>
        /// Indicates a divide operation.
        /// </summary>
        Divide,
        /// <summary>
        /// Indicates a remainder operation.
        /// </summary>
        Remainder,
        /// <summary>
        /// Indicates an addition operation.
        /// </summary>
        Add,
        /// <summary>
        /// Indicates a subtraction operation.
        /// </summary>
        Subtract,
        /// <summary>
        /// Indicates a left shift operation.
        /// </summary>
        LeftShift,
        /// <summary>
        /// Indicates a right shift operation.
        /// </summary>
        RightShift,
        /// <summary>
        /// Indicates a less-than operation for direct comparison.
        /// </summary>
        LessThan,
        /// <summary>
        /// Indicates a greater-than operation for direct comparison.
        /// </summary>
        GreaterThan,
        /// <summary>
        /// Indicates a less-than-or-equals operation for direct comparison.
        /// </summary>
        LessThanOrEqual,
        /// <summary>
        /// Indicates a greater-than-or-equals operation for direct comparison.
        /// </summary>
        GreaterThanOrEqual,
        /// <summary>
        /// Indicates an equals operation for direct comparison.
        /// </summary>
        Equals,
        /// <summary>
        /// Indicates a not-equals operation for direct comparison.
        /// </summary>
        NotEquals,
        /// <summary>
        /// Indicates a logical and operation.
        /// </summary>
        LogicalAnd,
        /// <summary>
        /// Indicates a logical exclusive-or operation.
        /// </summary>
        LogicalExclusiveOr,
        /// <summary>
        /// Indicates a logical or operation.
        /// </summary>
        LogicalOr,
        /// <summary>
        /// Indicates a conditional and operation.
        /// </summary>
        ConditionalAnd,
        /// <summary>
        /// Indicates a conditional or operation.
        /// </summary>
        ConditionalOr
    }
}
