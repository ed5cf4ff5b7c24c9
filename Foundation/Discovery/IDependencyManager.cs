using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface for managing compositions. (a var system that allows connecting behaviors).
    /// </summary>
    public interface IDependencyManager : IDependencySource
    {
        #region values

        /// <summary>
        /// Set an injectable dependency.
        /// </summary>
        /// <param name="dependency">The dependency key.</param>
        /// <param name="value">The injectable object.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetValue( Type dependency, object value );

        /// <summary>
        /// Set an injectable dependency.
        /// </summary>
        /// <param name="dependency">The dependency key.</param>
        /// <param name="fetch">A method used to fetch the current dependency.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Set( Type dependency, Func<object> fetch );

        /// <summary>
        /// Set an injectable dependency.
        /// </summary>
        /// <typeparam name="TDependency">The dependency key.</typeparam>
        /// <param name="value">The injectable object.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetValue<TDependency>(object value);

        /// <summary>
        /// Set an injectable dependency.
        /// </summary>
        /// <typeparam name="TDependency">The dependency key.</typeparam>
        /// <param name="fetch">A method used to fetch the current dependency.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Set<TDependency>(Func<object> fetch);

        /// <summary>
        /// Set an indexed injectable dependency.
        /// </summary>
        /// <param name="dependency">The dependency key.</param>
        /// <param name="fetch">A method used to fetch the current dependency.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetIndexed(Type dependency, TryKeyedDependency fetch);

        /// <summary>
        /// Set an indexed injectable dependency.
        /// </summary>
        /// <typeparam name="TDependency">The dependency key.</typeparam>
        /// <param name="fetch">A method used to fetch the current dependency.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetIndexed<TDependency>(TryKeyedDependency fetch);

        /// <summary>
        /// Remove an injectable dependency.
        /// </summary>
        /// <param name="dependency">The dependency key to clear.</param>
        /// <returns>True if removed, otherwise false.</returns>
        /// <exception cref="InvalidOperationException" />
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool Remove( Type dependency );

        /// <summary>
        /// Remove an injectable dependency.
        /// </summary>
        /// <typeparam name="TDependency">The dependency key.</typeparam>
        /// <returns>True if removed, otherwise false.</returns>
        /// <exception cref="InvalidOperationException" />
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool Remove<TDependency>();

        /// <summary>
        /// Remove an indexed injectable dependency.
        /// </summary>
        /// <param name="dependency">The dependency key to clear.</param>
        /// <returns>True if removed, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool RemoveIndexed(Type dependency);

        /// <summary>
        /// Remove an indexed injectable dependency.
        /// </summary>
        /// <typeparam name="TDependency">The dependency key.</typeparam>
        /// <returns>True if removed, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool RemoveIndexed<TDependency>();

        /// <summary>
        /// Clear all injectables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Clear();

        /// <summary>
        /// Clear all indexed injectables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ClearIndexed();

        #endregion
    }
}
