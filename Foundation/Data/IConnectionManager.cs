using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Data
{
    /// <summary>Interface to providing connection management.</summary>
    public interface IConnectionManager : IEnumerable<KeyValuePair<string, IConnectionProvider>>
    {
        /// <summary>Gets the indexer with the provided name.</summary>
        /// <param name="name">The connection name.</param>
        /// <returns>The stored connection provider for the provided name.</returns>
        IConnectionProvider this[string name] { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>Gets a connection by name.</summary>
        /// <param name="name">The connection name.</param>
        /// <returns>The stored connection provider for the provided name.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IConnectionProvider Get(string name);

        /// <summary>Sets a connection to name.</summary>
        /// <param name="name">The connection name.</param>
        /// <param name="provider">The connection provider.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Set(string name, IConnectionProvider provider);

        /// <summary>Removes the connection with the provided name.</summary>
        /// <param name="name">The connection name.</param>
        /// <returns>True if removed, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool Remove(string name);

        /// <summary>Clears connection names.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Clear();
    }
}
