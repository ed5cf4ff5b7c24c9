namespace Foundation.Reflection
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for an class which can perform dynamic arithmetic operations.
    /// </summary>
    public interface IDynamicOperation
    {
        /// <summary>
        /// Performs an operation on two objects.
        /// </summary>
        /// <param name="left">The left value of the operation.</param>
        /// <param name="operation">The type of operation being performed.</param>
        /// <param name="right">The right value of the operation.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        object PerformOperation(object left, BinaryOperationType operation, object right);
    }
}
