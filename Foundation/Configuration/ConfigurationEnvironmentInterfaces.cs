using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Configuration
{
    /// <summary>
    /// Defines a set of variables useful when loading configuration sources.
    /// </summary>
    public interface IConfigurationEnvironment : IEnumerable<KeyValuePair<string, object>>
    {
        /// <summary>
        /// Indicates that the configuration environment is immutable.
        /// </summary>
        bool IsLocked { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Locks the configuration environment and prevents any changes to values from modifying the underlying structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ILockRemovalToken Lock();

        /// <summary>
        /// Gets or sets a value indicating the default location for files that do not have a root included.
        /// </summary>
        string WorkingDirectory { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Gets or sets a value indicating the location of the web resource.
        /// </summary>
        Uri WorkingSite { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Expands a path from the configuration using the set of variables.
        /// </summary>
        /// <returns>The fully qualified path to a specific file.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ExpandEnvironmentVariables(string name);

        /// <summary>
        /// Expands a path from the configuration using the set of variables.
        /// </summary>
        /// <returns>The fully qualified path to a specific file.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ExpandFilePath(string path, string basePath = null);

        /// <summary>
        /// Expands a path from the configuration using the set of variables.
        /// </summary>
        /// <returns>The fully qualified path to a specific file.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ExpandWebPath(string url);

        /// <summary>
        /// Gets or sets the value for the supplied key.
        /// </summary>
        /// <returns>The value of the variable supplied, or null if no such key exists.</returns>
        object this[string key]
        {
            // A missing key returns null. A key stored with a null value also returns null, so the
            // two cannot be told apart here; use ContainsKey or TryGetValue when that matters.
            // Nothing in this signature guarantees the lookup is case-insensitive, even though
            // system environment names on some platforms are.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            // Once Lock has been called, the contract says writes through this setter must not
            // change the underlying values. Check IsLocked before assigning. Calling Release on
            // the token from Lock is the path back to a writable state, and SingleUseOnly tells
            // whether that token can be reused.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Appends a key and value to the set of useful configuration values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Add(string key, object value);

        /// <summary>
        /// Attempts to append a key and value to the set of useful configuration values, or replaces a key's value if the key already exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Set(string key, object value);

        /// <summary>
        /// Attempts to determine if a key is present in the set of useful configuration values.
        /// </summary>
        /// <returns>True if a key is present in the set, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool ContainsKey(string key);

        /// <summary>
        /// Attempts to fetch a key's value from the set of configuration values, while returning null key's value if the key is missing.
        /// </summary>
        /// <returns>The value assigned to the supplied key, or null if no value is assigned.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object Get(string key);

        /// <summary>
        /// Attempts to fetch a key's value from the set of configuration values.
        /// </summary>
        /// <returns>True if the value is present, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGetValue(string key, out object value);

        /// <summary>
        /// Removes a key and its value from the set of configuration values.
        /// </summary>
        /// <returns>A boolean indicating the removal key exists.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool Remove(string key);

        /// <summary>
        /// Appends the system environment values to the values in this instance where not overridden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AppendSystemVariables();
    }
}
