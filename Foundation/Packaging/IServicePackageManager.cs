namespace Foundation.Packaging
{
    using Foundation.Discovery;
    using Foundation.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Runtime.CompilerServices;
    using Discovery.Configuration;
    using Configuration;
    using Foundation.Async;

    /// <summary>
    /// Defines an interface for a service package manager.
    /// </summary>
    [DataObject(DefaultType = typeof( UnknownServicePackageManager ), TypeField = "type")]
    public interface IServicePackageManager
    {
        /// <summary>
        /// Returns true if the service package manager has been locked.
        /// </summary>
        bool IsLocked { [MethodImpl( MethodImplOptions.NoInlining )]get; }

        /// <summary>
        /// Locks the service package manager for modification.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        ILockRemovalToken Lock();

        /// <summary>
        /// Gets or sets the configuration manager for the service package manager.
        /// </summary>
        IConfigurationManager Configuration { [MethodImpl( MethodImplOptions.NoInlining )]get; [MethodImpl( MethodImplOptions.NoInlining )] set; }

        /// <summary>
        /// Identifies that the service package manager resides within another console host.
        /// </summary>
        /// <param name="parent">The parent console host.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void ManagedBy(IServicePackageManager parent);

        /// <summary>
        /// Assigns the default context for the package manager, which will be used by default
        /// if methods to not provide a context are used.
        /// </summary>
        /// <param name="context">The context to load assemblies into.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void AssignDefaultContext(IAssemblyLoadContext context);

        /// <summary>
        /// Loads the service package for the provided service name and version.
        /// </summary>
        /// <param name="context">The context to load assemblies into.</param>
        /// <param name="name">The package name.</param>
        /// <param name="version">The package version.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IServicePackage LoadPackage(IAssemblyLoadContext context, string name, string version = null);

        /// <summary>
        /// Loads the service package for the provided service name and version.
        /// </summary>
        /// <param name="context">The context to load assemblies into.</param>
        /// <param name="name">The package name.</param>
        /// <param name="version">The package version.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Task<IServicePackage> LoadPackageAsync(IAssemblyLoadContext context, string name, string version = null);

        /// <summary>
        /// Attempts to load the service package for the provided service name and version.
        /// </summary>
        /// <param name="context">The context to load assemblies into.</param>
        /// <param name="name">The package name.</param>
        /// <param name="package">The loaded result.</param>
        /// <returns>False if the package could not be loaded.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryLoadPackage(IAssemblyLoadContext context, string name, out IServicePackage package);

        /// <summary>
        /// Attempts to load the service package for the provided service name and version.
        /// </summary>
        /// <param name="context">The context to load assemblies into.</param>
        /// <param name="name">The package name.</param>
        /// <param name="version">The package version.</param>
        /// <param name="package">The loaded result.</param>
        /// <returns>False if the package could not be loaded.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryLoadPackage(IAssemblyLoadContext context, string name, string version, out IServicePackage package);

        /// <summary>
        /// Attempts to load the service package for the provided service name and version.
        /// </summary>
        /// <param name="context">The context to load assemblies into.</param>
        /// <param name="name">The package name.</param>
        /// <param name="version">The package version.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Task<Try<IServicePackage>> TryLoadPackageAsync(IAssemblyLoadContext context, string name, string version = null);

        /// <summary>
        /// Returns all <see cref="System.Type"/>s which exists within the host engine and all of the referenced packages, which match the
        /// provided names.
        /// </summary>
        /// <param name="context">The context to load assemblies into.</param>
        /// <param name="typeName">The name of the dependency type to search for.</param>
        /// <param name="package">The name of the package being referenced for the type, if any.</param>
        /// <param name="version">The version of the package being referenced for the type, if any.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IEnumerable<System.Type> GetTypes(IAssemblyLoadContext context, string typeName, string package = null, string version = null);
    }
}
