/*
 * Pairs a package manager with an assembly load context and keeps an ambient context per async
 * flow.
 */
using System.Threading;

namespace Foundation.Packaging
{
    public partial class PackageLoadContext : IPackageLoadContext
    {
        /// <summary>
        /// Built with the private constructor, so both its manager and its load context are null.
        /// </summary>
        public static readonly IPackageLoadContext Default = new PackageLoadContext();

        private static AsyncLocal<IPackageLoadContext> _asyncLocal = new AsyncLocal<IPackageLoadContext>();

        private readonly IAssemblyLoadContext _loadContext;
        private readonly IServicePackageManager _packages;

        /// <summary>
        /// Stored in an AsyncLocal, so the value follows the current async flow without being
        /// shared with unrelated flows.
        /// </summary>
        public static IPackageLoadContext Local { set => _asyncLocal.Value = value; }

        private PackageLoadContext()
        {

        }

        public PackageLoadContext(IServicePackageManager packages, IAssemblyLoadContext loadContext)
        {
            _packages = packages;
            _loadContext = loadContext;
        }

        public IAssemblyLoadContext AssemblyContext { get => _loadContext; }
        public IServicePackageManager Packages { get => _packages; }
    }
}
