using System.Runtime.CompilerServices;

namespace Foundation.Configuration
{
    /// <summary>
    /// Defines an interface for modification of a read-only configuration tree.
    /// </summary>
    public interface IConfigurationWriter
    {
        /// <summary>
        /// Retrieves the read-only configuration tree for this writer.
        /// </summary>
        /// <returns>The read-only configuration tree represented by this writer, or null if no configuration tree has been generated.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IConfigurationSection GetConfiguration();

        /// <summary>
        /// Configures the writer to defer read-only status until the next <see cref="GetConfiguration" />.
        /// </summary>
        /// <remarks>Changes will not cause a new tree to be generated unless the tree has been written or another defer call has been made after <see cref="GetConfiguration" />.</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DeferReadOnly(bool shouldDefer);

        /// <summary>
        /// Attempts to fetch a writer for a local sub-section of this instance, returning false if the section is not of an appropriate type.
        /// </summary>
        /// <returns>A boolean indicating whether a local sub-section of the configuration type is present, and the value can be converted to an <see cref="IConfigurationWriter" />.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryLocalWriter(string path, out IConfigurationWriter writer);

        /// <summary>
        /// Fetches a writer for a recursive sub-section of this instance, optionally populating any missing values up to the final node if no value is present.
        /// </summary>
        /// <returns>A mutable writer for the configuration subsection at the supplied path, created if no existing instance was available.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IConfigurationWriter GetWriter(string path, int startIndex = 0, ConfigurationSectionType? createIfMissing = null);

        /// <summary>
        /// Sets a local value of this configuration section writer, optionally replacing an existing value if present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetLocal(string path, IConfigurationSection value, PathExists exists = PathExists.Optional);

        /// <summary>
        /// Sets a recursive value of this configuration section writer, optionally replacing an existing value if present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Set(string path, IConfigurationSection value, PathExists exists = PathExists.Optional);

        /// <summary>
        /// Sets a recursive value of this configuration section writer, optionally replacing an existing value if present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Set(string path, int startIndex, IConfigurationSection value, PathExists exists = PathExists.Optional);

        /// <summary>
        /// Inserts a value into a collection present at the local section.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Insert(IConfigurationSection value, int? index = null);

        /// <summary>
        /// Inserts a value into a collection present in the configuration section at the supplied path, optionally inserting at a specific index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Insert(string path, IConfigurationSection value, int? index = null);

        /// <summary>
        /// Inserts a value into a collection present in the configuration section at the supplied path, optionally inserting at a specific index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Insert(string path, int startIndex, IConfigurationSection value, int? index = null);

        /// <summary>
        /// Removes a local or recursive value present in the configuration tree represented by this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool Remove(string path, int startIndex = 0);

        /// <summary>
        /// Removes a local value present in the configuration tree represented by this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool RemoveLocal(string path);
    }

    public enum PathExists
    {
        Optional = 0,
        Required = 1,
        Missing = 2,
        All, Whatever, None, Replace, Combine, Fail, Ignore
    }
}
