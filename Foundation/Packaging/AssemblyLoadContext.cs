/*
 * Holds two process-wide defaults, an assembly load context and a discovery service, in static
 * fields. Callers can only assign them, through set-only properties.
 */
using System.Runtime.CompilerServices;

namespace Foundation.Packaging
{
	public static class AssemblyLoadContext
	{
		private static IAssemblyLoadContext _loadContext;
		private static IAssemblyLoadContextDiscovery _loadDiscovery;

		/// <summary>
		/// This property has no getter, so assigning it replaces the one shared value for the whole
		/// process.
		/// </summary>
		public static IAssemblyLoadContext Default
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _loadContext = value;
		}

		public static IAssemblyLoadContextDiscovery DefaultDiscovery
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _loadDiscovery = value;
		}
	}
}
