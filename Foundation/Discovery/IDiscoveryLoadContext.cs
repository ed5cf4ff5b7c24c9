using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface for resolving discovery during load process.
    /// </summary>
    public interface IDiscoveryLoadContext
    {
        /// <summary>
        /// Get the discovery service.
        /// </summary>
        /// <value>The discovery service.</value>
        IServiceDiscovery Discovery { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Loads the service.
        /// </summary>
        /// <param name="service">The service name.</param>
        /// <param name="version">The service version.</param>
        /// <returns>The service instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IDependencyType LoadPackages(string service, string? version = null);

        /// <summary>
        /// Loads the service asynchronously.
        /// </summary>
        /// <param name="service">The service name.</param>
        /// <param name="version">The service version.</param>
        /// <returns>The service instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IDependencyType> LoadPackagesAsync(string service, string? version = null);
    }
}
