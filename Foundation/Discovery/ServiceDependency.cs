/*
 * Identifies a dependency by package, version and type name, and turns it into a loaded dependency
 * type. Load picks the version from the package load context before acquiring it, while
 * LoadNamedType acquires the package through a package manager first and then picks the version;
 * both wrap the result with the type name and setup callback.
 */
using System;
using System.Threading.Tasks;
using Foundation.Packaging;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    using static Resources;

    public partial class ServiceDependency : IServiceDependency
    {
        private string _package;
        private string _version;
        private string _typeName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceDependency()
        {
        }

        public string Package { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Version { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string TypeName { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<IDependencyType> Load(IPackageLoadContext context, Action<object> setup)
        {
            // Looks up the package by name, then the version under it, and only then acquires that
            // single version.
            var package = await context.Versions[Package][Version].Acquire();

            return new PackageDependencyType(package, TypeName, setup);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<IDependencyType> LoadNamedType(IServicePackageManager packages, IAssemblyLoadContext context, Action<object> setup)
        {
            // Acquires by package name within the given assembly load context first, then indexes
            // the result by Version.
            var package = (await packages.Acquire(Package, context))[Version];

            // The setup callback is passed through unchanged to the wrapper along with TypeName.
            return new PackageDependencyType(package, TypeName, setup);
        }
    }
}
