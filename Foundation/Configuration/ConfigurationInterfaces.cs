using System;
using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.Configuration
{
    /// <summary>
    /// Defines the structure of a tree of configuration values along with lookups, removal, and writers that can be modified while preserving state.
    /// </summary>
    [DataObject("configuration_section", DefaultDictionary = typeof(ConfigurationDictionary), DefaultCollection = typeof(ConfigurationCollection))]
    public interface IConfigurationSection
    {
        /// <summary>
        /// Indicates the type of values that can be read with this section.
        /// </summary>
        ConfigurationSectionType SectionType { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Indicates the .NET Common Language Runtime <see cref="Type" /> used when parsing values from this section.
        /// </summary>
        Type ValueType { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Indicates whether or not this configuration section is read-only.
        /// </summary>
        /// <returns>True if the configuration is read-only, otherwise false.</returns>
        bool IsReadOnly { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Returns the value at the root of this configuration section, or null if no value is present.
        /// </summary>
        /// <returns>The value at the root of this configuration section, or null if no value is present.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object GetLocalValue();

        /// <summary>
        /// Prevents any changes to value within the configuration section, essentially creating an immutable structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MakeReadOnly();

        /// <summary>
        /// Fetches the root section of this configuration tree, or false if no such section exists.
        /// </summary>
        /// <returns>A boolean indicating whether the root section is present.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryLocalSection(string path, out IConfigurationSection section);

        /// <summary>
        /// Gets a value in the configuration tree using the path supplied, and an optional default value if no value exists at the path.
        /// </summary>
        /// <returns>The value found at the path, or the default value supplied.</returns>
        object this[string path, int startIndex = 0, object defaultValue = null]
        {
            // This indexer is read-only. The interface offers no setter, so changes go through
            // GetConfigurationWriter or a mutable Copy. With the defaults, this["a"] is the same
            // as GetValue("a", 0, null): lookup starts at index 0 and yields null when nothing is
            // found. A null result therefore cannot distinguish a missing value from a stored null
            // or from a defaultValue of null. TryGetValue reports presence separately. Pass a
            // non-null defaultValue to get a fallback for absent paths. Unlike Get<TValue>, this
            // indexer performs no type conversion, so callers receive the raw object and must cast
            // it themselves.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets a subsection in the configuration tree using the path supplied.
        /// </summary>
        /// <returns>The configuration section found at the path, or null if no configuration section could be found.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IConfigurationSection GetSection(string path, int startIndex = 0);

        /// <summary>
        /// Looks up a subsection in the configuration tree using the path supplied, returning false if no such configuration section could be found.
        /// </summary>
        /// <returns>A boolean indicating if the configuration section was found.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGetSection(string path, out IConfigurationSection section);

        /// <summary>
        /// Looks up a subsection in the configuration tree using the path supplied, returning false if no such configuration section could be found.
        /// </summary>
        /// <returns>A boolean indicating if the configuration section was found.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGetSection(string path, int startIndex, out IConfigurationSection section);

        /// <summary>
        /// Gets a value in the configuration tree using the path supplied, and an optional default value if no value exists at the path.
        /// </summary>
        /// <returns>The value found at the path, or the default value supplied.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object GetValue(string path = null, int startIndex = 0, object defaultValue = null);

        /// <summary>
        /// Looks up a value in the configuration tree using the path supplied, returning null as a value and false if no such value exists in the tree.
        /// </summary>
        /// <returns>A boolean indicating if the configuration value was present.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGetValue(string path, out object value);

        /// <summary>
        /// Looks up a value in the configuration tree using the path supplied, returning null as a value and false if no such value exists in the tree.
        /// </summary>
        /// <returns>A boolean indicating if the configuration value was present.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGetValue(string path, int startIndex, out object value);

        /// <summary>
        /// Gets a value in the configuration tree using the path supplied, and an optional default value if no value exists at the path, automatically converting the value to the expected type if necessary.
        /// </summary>
        /// <returns>The value found at the path, converted to the expected type, or the default value supplied if no value exists in the tree at the supplied path.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        TValue Get<TValue>(string path = null, int startIndex = 0, TValue defaultValue = default);

        /// <summary>
        /// Looks up a value in the configuration tree using the path supplied, returning false if no such value could be found or the value could not be converted to the expected type.
        /// </summary>
        /// <returns>A boolean indicating if a value was found at the supplied path and could be converted to the expected type.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGet<TValue>(string path, out TValue value);

        /// <summary>
        /// Looks up a value in the configuration tree using the path supplied, returning false if no such value could be found or the value could not be converted to the expected type.
        /// </summary>
        /// <returns>A boolean indicating if a value was found at the supplied path and could be converted to the expected type.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGet<TValue>(string path, int startIndex, out TValue value);

        /// <summary>
        /// Builds and returns a configuration tree based on this configuration tree.
        /// </summary>
        /// <returns>The configuration writer linked to this configuration instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IConfigurationWriter GetConfigurationWriter();

        /// <summary>
        /// Builds and returns a mutable copy of this configuration tree.
        /// </summary>
        /// <returns>A mutable copy of this configuration instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IConfigurationSection Copy();
    }
}
