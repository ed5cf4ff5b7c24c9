/*
 * Holds one package's name and version, together with the load context and loader it was created
 * with.
 */
using System;
using System.Reflection;

namespace Foundation.Packaging
{
    public partial class ServicePackage : IServicePackage
    {
        private string _name;
        private string _version;
        private IAssemblyLoadContext _context;
        private IPackageAssemblyLoader _loader;
        private Assembly _loaded;

        /// <summary>
        /// The context and loader are fixed at construction through private setters, while Name and
        /// Version can be set afterward.
        /// </summary>
        public ServicePackage(IAssemblyLoadContext context, IPackageAssemblyLoader loader)
        {
            _context = context;
            _loader = loader;
        }

        public string Name { get => _name; set => _name = value; }
        public string Version { get => _version; set => _version = value; }
        public IAssemblyLoadContext AssemblyContext { get => _context; private set => _context = value; }
        public IPackageAssemblyLoader PackageLoader { get => _loader; private set => _loader = value; }
    }
}
