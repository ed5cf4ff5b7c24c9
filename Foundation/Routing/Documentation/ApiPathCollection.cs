/*
 * A growable list of IApiPath items that can also be handed out as IApiPathCollection or as a
 * read-only list.
 */
using Foundation.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace Foundation.Routing.Documentation
{
	[DataObject]
	public class ApiPathCollection : List<IApiPath>, IApiPathCollection, IReadOnlyList<IApiPath>, IEnumerable<IApiPath>, IEnumerable, IReadOnlyCollection<IApiPath>
	{
		public ApiPathCollection()
		{
		}

		/// <summary>
		/// Capacity only presizes storage, so Count stays zero.
		/// </summary>
		public ApiPathCollection(int capacity)
			: base(capacity)
		{
		}

		public ApiPathCollection(IEnumerable<IApiPath> collection)
			: base(collection)
		{
		}
	}
}
