using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.Configuration
{
    /// <summary>
    /// Represents a collection of configuration sections which may be used to populate an <see cref="IConfigurationManager" /> instance.
    /// </summary>
    [DataObject(DefaultType = typeof(UnknownConfigurationSource), TypeField = "type")]
    public interface IConfigurationProvider
    {
        /// <summary>
        /// Indicates that the configuration provider is immutable.
        /// </summary>
        bool IsLocked { [MethodImpl(MethodImplOptions.NoInlining)]
            get; }

        /// <summary>
        /// Gets or sets the base relative path used when expanding relative paths to fully qualified paths.
        /// </summary>
        string BasePath { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Responds to the configuration provider being added to an <see cref="IConfigurationManager" />.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RegisteredWith(IConfigurationManager manager);

        /// <summary>
        /// Writes the configuration sections from this provider to the supplied <see cref="IConfigurationWriter" />.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void WriteTo(IConfigurationWriter writer, IConfigurationEnvironment environment);

        /// <summary>
        /// Locks the configuration provider and prevents any changes to values from modifying the underlying structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ILockRemovalToken Lock();

        int Priority => 0;
        string SourceURL => null;
    }
}
