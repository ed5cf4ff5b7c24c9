namespace Foundation.Reflection
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for a nullable dynamic variable.
    /// </summary>
    public interface INullableDynamicCast
    {
        /// <summary>
        /// Returns the underlying Value Type for the current instance.
        /// </summary>
        Type NullableValueType { [MethodImpl( MethodImplOptions.NoInlining )] get; }
    }
}
