namespace Foundation.Packaging
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Foundation.Discovery;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for a named, versioned package of assemblies which resolves dependency
    /// types by name. GetType(string) only overloads object.GetType, so a call with no arguments
    /// still returns the runtime type of the package object itself, not a dependency type. Version
    /// is a plain string, so any ordering between versions is left to implementations.
    /// </summary>
    public interface IServicePackage
    {
        /// <summary>
        /// Returns the name of the package.
        /// </summary>
        string Name { [MethodImpl( MethodImplOptions.NoInlining )]get; }

        /// <summary>
        /// Returns the version of the package.
        /// </summary>
        string Version { [MethodImpl( MethodImplOptions.NoInlining )]get; }

        /// <summary>
        /// Returns an enumeration of all of the assemblies which have been integrated into the package.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IEnumerable<Assembly> ListIncludedAssemblies();

        /// <summary>
        /// Retrieves a discoverable dependency type from the package using the provided name. 
        /// 
        /// Examples:
        ///  - IVehicle
        ///  - IVehicle+ ~ or ^       - The * indicates the most recent, and ^ and ~ indicate the nearest approximations.
        ///  - Extensions.IVehicles   - The type is from the 'Extensions' package.
        /// </summary>
        /// <param name="typeName">The name of the dependency type.</param>
        /// <param name="setup">Optional setup action to configure any new objects as they're created.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IDependencyType GetType(string typeName, Action<object> setup = null);

        /// <summary>
        /// Attempts to retrieve a discoverable dependency type from the package using the provided name. 
        /// 
        /// Examples:
        ///  - IVehicle
        ///  - IVehicle+ ~ or ^       - The * indicates the most recent, and ^ and ~ indicate the nearest approximations.
        ///  - Extensions.IVehicles   - The type is from the 'Extensions' package.
        /// </summary>
        /// <param name="typeName">The name of the dependency type.</param>
        /// <param name="result">The resulting dependency type, if found.</param>
        /// <param name="setup">Optional setup action to configure any new objects as they're created.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryGetType(string typeName, out IDependencyType result, Action<object> setup = null);
    }
}
