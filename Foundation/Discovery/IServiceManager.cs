using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface representing configuration on a service.
    /// </summary>
    public interface IServiceManager
    {
        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <value>The service.</value>
        IService Service { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Determines whether this instance has changed.
        /// </summary>
        /// <returns>True if changed, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ComponentUpdate HasChanged();

        /// <summary>
        /// Determines whether this machine has changed.
        /// </summary>
        /// <returns>A new configuration if changes were made, otherwise the current one.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceManager> GetChangesAsync();

        /// <summary>
        /// Gets the default service endpoint.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetDefaultEndpointAsync(string? version = null);

        /// <summary>
        /// Gets the service endpoint.
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="version">The version.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetEndpointAsync(string host, string? version = null);

        /// <summary>
        /// Gets the division.
        /// </summary>
        /// <param name="id">The division.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetDivisionAsync(int id);

        /// <summary>
        /// Gets the division.
        /// </summary>
        /// <param name="host">The host.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetDefaultDivisionAsync(string host);
    }
}
