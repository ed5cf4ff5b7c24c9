using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Foundation.Packaging;

namespace Foundation.Discovery
{
    /// <summary>
    /// An interface to the default dependency injection for an endpoint.
    /// </summary>
    public interface IServiceDependency
    {
        /// <summary>
        /// Loads the packages asynchronously.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="setup">The setup.</param>
        /// <returns>The load dependency asynchronously.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IDependencyType> LoadPackagesAsync(IPackageLoadContext context, Action<object>? setup = null);

        /// <summary>
        /// Loads the packages asynchronously.
        /// </summary>
        /// <param name="packages">The packages.</param>
        /// <param name="context">The context.</param>
        /// <param name="setup">The setup.</param>
        /// <returns>The load dependency asynchronously.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IDependencyType> LoadPackagesAsync(IServicePackageManager packages, IAssemblyLoadContext context, Action<object>? setup = null);

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>A copy of the current instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IServiceDependency Copy();
    }
}
