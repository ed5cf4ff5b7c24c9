using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface representing configuration on a service host.
    /// </summary>
    public interface IServiceHostManager
    {
        /// <summary>
        /// Gets the host.
        /// </summary>
        /// <value>The service host.</value>
        IServiceHost Host { [MethodImpl(MethodImplOptions.NoInlining)]get; }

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
        Task<IServiceHostManager> GetChangesAsync();

        /// <summary>
        /// Gets service information from the endpoint.
        /// </summary>
        /// <param name="service">The service identifier.</param>
        /// <param name="version">The service version.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetEndpointAsync(string service, string? version = null);

        /// <summary>
        /// Gets service information from the endpoint.
        /// </summary>
        /// <param name="service">The service identifier.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetDefaultDivisionAsync(string service);

        /// <summary>
        /// Gets service information from the endpoint.
        /// </summary>
        /// <param name="service">The service identifier.</param>
        /// <param name="division">The service division.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetDivisionAsync(string service, int division);
    }
}
