/*
 * A list of RoutePackageController items, tagged as the "route_controllers" data object, that adds
 * only constructors passing a capacity or a source sequence straight to the base list.
 */
using Foundation.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	[DataObject("route_controllers")]
	public class RoutePackageControllerCollection
		: List<RoutePackageController>
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoutePackageControllerCollection()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoutePackageControllerCollection(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Items are copied in at construction, so later changes to the source sequence do not show
		/// here; a null sequence makes the base constructor throw ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoutePackageControllerCollection(IEnumerable<RoutePackageController> collection)
			: base(collection)
		{
		}

	}
}
