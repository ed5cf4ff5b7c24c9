using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Foundation.ComponentModel;
using Foundation.Configuration;
using Foundation.Serialization;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface for providing service discovery.
    /// </summary>
    [Foundation.Serialization.DataObject(TypeField = "type", DefaultType = typeof(UnknownServiceDiscovery))]
    public interface IServiceDiscovery
    {
        /// <summary>
        /// Gets a flag indicating whether this instance is locked.
        /// </summary>
        bool IsLocked { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Lock this instance from changes. This will disable configuration set.
        /// </summary>
        /// <remarks>Operations include should be considered unsupported operations.</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ILockRemovalToken Lock();

        /// <summary>
        /// Manage a discovery instance.
        /// </summary>
        /// <param name="parent">The parent discovery managing instance.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ManagedBy(IServiceDiscovery parent);

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        IConfigurationManager? Configuration { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <param name="uri">The service uri.</param>
        /// <returns>The service manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceManager> GetServiceAsync(string uri);

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <returns>The hosted service manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceHostManager> GetCurrentSystemAsync();

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <param name="uri">The service uri.</param>
        /// <returns>The hosted service manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceHostManager> GetHostAsync(string uri);

        /// <summary>
        /// Gets the service endpoint.
        /// </summary>
        /// <param name="service">The service name.</param>
        /// <param name="version">The service version.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetEndpointAsync(string service, string? version = null);

        /// <summary>
        /// Gets the service endpoint.
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="service">The service name.</param>
        /// <param name="version">The service version.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetHostEndpointAsync(string host, string service, string? version = null);

        /// <summary>
        /// Gets the service endpoint.
        /// </summary>
        /// <param name="service">The service name.</param>
        /// <param name="division">The service division.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetDivisionAsync(string service, int division);

        /// <summary>
        /// Gets the default service division.
        /// </summary>
        /// <param name="service">The service name.</param>
        /// <param name="host">The requesting host.</param>
        /// <returns>The service endpoint manager.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IServiceEndpointManager> GetDefaultDivisionAsync(string service, string host);
    }
}
