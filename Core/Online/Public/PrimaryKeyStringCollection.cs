/*
 * Set of string IDs; as a HashSet, adding the same ID twice keeps only one entry.
 */
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Online.Public
{
	[DataRoot("ids")]
	public class PrimaryKeyStringCollection : HashSet<string>
	{
		public PrimaryKeyStringCollection() { }

		public PrimaryKeyStringCollection(IEnumerable<string> collection) : base(collection) { }
	}
}
