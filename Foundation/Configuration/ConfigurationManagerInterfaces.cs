using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Configuration
{
    /// <summary>
    /// Defines a set of configuration providers and settings which may be used to build a complex configuration tree.
    /// </summary>
    public interface IConfigurationManager : ICollection<IConfigurationProvider>
    {
        /// <summary>
        /// Indicates that the configuration manager is immutable.
        /// </summary>
        bool IsLocked { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Contains the values to expand paths expressed to this configuration manager.
        /// </summary>
        IConfigurationEnvironment Environment { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Checks if the current configuration root is in need of updated processing, and marks the configuration as changed if appropriate.
        /// </summary>
        bool ChangesPending { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Gets the read-only configuration root for providers registered with this configuration manager.
        /// </summary>
        /// <returns>The configuration root which may be used to navigate this configuration tree.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IConfigurationSection GetConfigurationRoot();

        /// <summary>
        /// Invalidates any previously built configuration root and encourages reloading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Invalidate();

        /// <summary>
        /// Locks the manager and environment, preventing any changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ILockRemovalToken Lock();
    }
}
