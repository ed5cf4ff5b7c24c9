/*
 * Holds an assembly name for a package loader, alongside a thread-safe map from each load context
 * to an assembly.
 */
using Foundation.Net.Http;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Foundation.Packaging
{
    public partial class AssemblyNameLoader : IPackageAssemblyLoader
	{
		private ConcurrentDictionary<IAssemblyLoadContext, Assembly> _loaded;
		private AssemblyName _name;
		/// <summary>
		/// The setter is private; the constructor writes the field directly instead.
		/// </summary>
		public AssemblyName Name
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _name;
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private set => _name = value;
		}
		public AssemblyNameLoader(AssemblyName name) { _name = name; }
	}
}
