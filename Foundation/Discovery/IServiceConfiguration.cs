using System.Runtime.CompilerServices;
using Foundation.Configuration;

namespace Foundation.Discovery
{
    /// <summary>
    /// An interface representing the configuration of a remote service.
    /// </summary>
    public interface IServiceConfiguration
    {
        /// <summary>
        /// Gets whether this service is read only.
        /// </summary>
        /// <value>True if read only, otherwise false.</value>
        bool IsReadOnly { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets whether this service is disabled.
        /// </summary>
        /// <value>True if disabled, otherwise false.</value>
        bool IsDisabled { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the configuration of the service.
        /// </summary>
        /// <value>The configuration.</value>
        IConfigurationSection Settings { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the connectivity metadata source.
        /// </summary>
        /// <value>The connectivity source.</value>
        IConfigurationSection Connectivity { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Tries to get a shared value from the configuration source.
        /// </summary>
        /// <typeparam name="T">The type we're trying to read.</typeparam>
        /// <param name="config">The shared value instance.</param>
        /// <returns>True if the instance is available, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryGetShared<T>(out T config);

        /// <summary>
        /// Update a shared value across all configuration sources.
        /// </summary>
        /// <typeparam name="T">The type we're trying to update.</typeparam>
        /// <param name="config">The shared value instance.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateShared<T>(T config);

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>A copy of the current instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IServiceConfiguration Copy();
    }
}
