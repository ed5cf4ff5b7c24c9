/*
 * Contract applying a BinaryOperationType to two untyped operands and returning an untyped result.
 */
using System.Runtime.CompilerServices;

namespace Enterprise.Reflection
{
    public interface IDynamicOperation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        object PerformOperation(object left, BinaryOperationType operation, object right);
    }
}
