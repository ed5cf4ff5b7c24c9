/*
 * A list of RouteTypeController items with the same constructors and RegisterTo overloads as the
 * package collection, plus a protected virtual RegisterRoutes hook that takes a Type and two
 * RouteControllerScope values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	public class RouteTypeControllerCollection
		: List<RouteTypeController>
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteTypeControllerCollection()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteTypeControllerCollection(int capacity)
			: base(capacity)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteTypeControllerCollection(IEnumerable<RouteTypeController> collection)
			: base(collection)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RegisterTo(IRouteRegistration registration)
		{
			// Forwards with null hosts, so overriding the two-argument overload is enough to
			// change both entry points.
			RegisterTo(registration, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RegisterTo(IRouteRegistration registration, RouteUriCollection hosts)
		{
		}

		/// <summary>
		/// localScope defaults to null, so callers with only a package-level scope can leave it
		/// out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void RegisterRoutes(IRouteRegistration registration, Type type, RouteControllerScope packageScope, RouteControllerScope localScope = null)
		{
		}
	}
}
