using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Foundation.Caching;

namespace Foundation.Configuration
{
    /// <summary>
    /// Defines the behavior for configuration prefix handlers, which allow for dynamic behavior in addition to just data.
    /// </summary>
    public delegate KeyPrefixProcessStatus ProcessKeyPrefix(string prefix, object value, IConfigurationWriter writer, IConfigurationEnvironment environment);

    /// <summary>
    /// Defines a set of key prefixes and their associated configuration layer handlers.
    /// </summary>
    public interface IKeyPrefixHandlers : IEnumerable<KeyValuePair<string, ProcessKeyPrefix>>
    {
        /// <summary>
        /// Indicates that the prefix handlers are immutable.
        /// </summary>
        bool IsLocked { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }

        /// <summary>
        /// Indicates the number of prefixes with associated handlers.
        /// </summary>
        int Count { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Gets the equality comparer used to compare prefixes with this lookup.
        /// </summary>
        IEqualityComparer<string> Comparer { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Checks for the presence of a key prefix handler by the supplied prefix.
        /// </summary>
        /// <returns>A boolean indicating the prefix is present in this collection.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool ContainsPrefix(string prefix);

        /// <summary>
        /// Gets an associated key prefix handler, throwing an exception if the prefix is unregistered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ProcessKeyPrefix Get(string prefix);

        /// <summary>
        /// Attempts to get an associated key prefix handler, returning false if no such handler is registered.
        /// </summary>
        /// <returns>A boolean indicating whether the prefix handler was present.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGet(string prefix, out ProcessKeyPrefix action);

        /// <summary>
        /// Adds a a prefix handler to the collection, expecting that the supplied key prefix is not already present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Add(string prefix, ProcessKeyPrefix action);

        /// <summary>
        /// Sets a a prefix handler to the collection, overwriting any existing key prefixes with the same casing and value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Set(string prefix, ProcessKeyPrefix action);

        /// <summary>
        /// Attempts to removes a prefix handler from the collection, returning false if no such prefix is registered.
        /// </summary>
        /// <returns>A boolean indicating the removal prefix was found.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool Remove(string prefix);

        /// <summary>
        /// Locks the configuration manager and prevents any changes to values from modifying the underlying structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ILockRemovalToken Lock();
    }
}
