/*
 * A list of RoutePackage items, tagged as the "route_packages" data object, with the List<T>
 * constructors and two virtual RegisterTo overloads that take an IRouteRegistration and an
 * optional host collection.
 */
using Foundation.Serialization;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	[DataObject("route_packages")]
	public class RoutePackageCollection
		: List<RoutePackage>
	{

		/// <summary>
		/// NoInlining, used on every member here, stops the JIT from folding these calls into their
		/// callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoutePackageCollection()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoutePackageCollection(int capacity)
			: base(capacity)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoutePackageCollection(IEnumerable<RoutePackage> collection)
			: base(collection)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RegisterTo(IRouteRegistration registration)
		{
			// Passes null for hosts, so an override of the two-argument overload also governs
			// calls made through this one.
			RegisterTo(registration, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RegisterTo(IRouteRegistration registration, RouteUriCollection hosts)
		{
		}
	}
}
