using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Foundation.Packaging;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface representing configuration for a service endpoint.
    /// </summary>
    public interface IServiceEndpointManager
    {
        /// <summary>
        /// Returns a service endpoint.
        /// </summary>
        /// <value>The service endpoint.</value>
        IServiceEndpoint Endpoint { [MethodImpl(MethodImplOptions.NoInlining)]get; }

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
        Task<IServiceEndpointManager> GetChangesAsync();

        /// <summary>
        /// Loads the packages.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>The generator to pack dependencies within.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IDependencyType> LoadPackagesAsync(IPackageLoadContext context);

        /// <summary>
        /// Loads the packages asynchronously.
        /// </summary>
        /// <param name="packages">The packages.</param>
        /// <param name="context">The dependency composition context.</param>
        /// <returns>The load dependency asynchronously.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IDependencyType> LoadPackagesAsync(IServicePackageManager packages, IAssemblyLoadContext context);

        /// <summary>
        /// Setup appropriate dependencies on an instance.
        /// </summary>
        /// <param name="instance">The object to setup.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetupInstance(object instance);
    }
}
