/*
 * A List of Addresses under its own type name; each constructor forwards to the List constructor
 * of the same shape.
 */
using System.Collections.Generic;

namespace RalreLia.WesternUnion
{
	public class AddressesCollection : List<Addresses>
	{
		public AddressesCollection () : base()
		{
		}

        public AddressesCollection(int capacity) : base(capacity)
        {
        }

        public AddressesCollection(IEnumerable<Addresses> collection) : base(collection)
        {
        }
    }
}
