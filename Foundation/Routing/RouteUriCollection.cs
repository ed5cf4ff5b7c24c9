/*
 * A serializable list of IRouteUri items stored under the data name routes_uris; the three
 * constructors pass through to the LockableCollection ones for empty, pre-sized and
 * copied-from-a-sequence creation.
 */
using Foundation.Collections;
using Foundation.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	[DataObject("routes_uris")]
	public partial class RouteUriCollection
		: LockableCollection<IRouteUri>, IRouteUriCollection
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteUriCollection()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteUriCollection(int capacity)
			: base(capacity)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteUriCollection(IEnumerable<IRouteUri> collection)
			: base(collection)
		{
		}


	}
}
