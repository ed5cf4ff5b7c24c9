namespace Foundation.Packaging
{
    using Foundation.Async;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    /// <summary>
    /// Defines an interface for a context which loaded packages will be stored in.
    /// </summary>
    public interface IPackageLoadContext
    {
        /// <summary>
        /// Loads the service package for the provided service name and version.
        /// </summary>
        /// <param name="name">The package name.</param>
        /// <param name="version">The package version.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IServicePackage LoadPackage(string name, string version = null);

        /// <summary>
        /// Loads the service package for the provided service name and version.
        /// </summary>
        /// <param name="name">The package name.</param>
        /// <param name="version">The package version.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Task<IServicePackage> LoadPackageAsync(string name, string version = null);

        /// <summary>
        /// Attempts to load the service package for the provided service name and version.
        /// </summary>
        /// <param name="name">The package name.</param>
        /// <param name="package">The loaded result.</param>
        /// <returns>False if the package could not be loaded.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryLoadPackage(string name, out IServicePackage package);

        /// <summary>
        /// Attempts to load the service package for the provided service name and version.
        /// </summary>
        /// <param name="name">The package name.</param>
        /// <param name="version">The package version.</param>
        /// <param name="package">The loaded result.</param>
        /// <returns>False if the package could not be loaded.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryLoadPackage(string name, string version, out IServicePackage package);

        /// <summary>
        /// Attempts to load the service package for the provided service name and version.
        /// </summary>
        /// <param name="name">The package name.</param>
        /// <param name="version">The package version.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Task<Try<IServicePackage>> TryLoadPackageAsync(string name, string version = null);

        /// <summary>
        /// Returns all <see cref="System.Type"/>s which exists within the host engine and all of the referenced packages, which match the
        /// provided names.
        /// </summary>
        /// <param name="typeName">The name of the dependency types to search for.</param>
        /// <param name="package">The name of the package being referenced for the type, if any.</param>
        /// <param name="version">The version of the package being referenced for the type, if any.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IEnumerable<System.Type> GetTypes(string typeName, string package = null, string version = null);
    }
}
