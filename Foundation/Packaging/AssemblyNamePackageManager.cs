/*
 * Describes a package manager that data serialization knows as "assembly_name", chosen by a "type"
 * field, with its assembly list bound to the "load" entry. Its parent and default-context hooks do
 * nothing here.
 */
using Foundation.Caching;
using Foundation.Configuration;
using Foundation.Net.Http;
using Foundation.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using static Foundation.Configuration.Configurations;

namespace Foundation.Packaging
{
    [DataObject("assembly_name", TypeField = "type")]
    public partial class AssemblyNamePackageManager : IServicePackageManager
	{
        private ServicePackageSource _packages;
        private AssemblyNamePackageCollection _loader;
        /// <summary>
        /// With no setter, only a constructor or initializer can give this a value.
        /// </summary>
        public bool IsLocked
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get;
        }
        public IConfigurationManager Configuration
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get;
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set;
        }
        /// <summary>
        /// Starts null when the parameterless constructor is used, until data binding or a caller
        /// sets it.
        /// </summary>
        [DataProperty("load")]
        public AssemblyNamePackageCollection AssemblyNames
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get;
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set;
        }
        /// <summary>
        /// The parent argument is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void ManagedBy(IServicePackageManager parent) { }
        /// <summary>
        /// Derived types can override this to keep the context; here it is discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public virtual void AssignDefaultContext(IAssemblyLoadContext context) { }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public AssemblyNamePackageManager() { }
    }
}
