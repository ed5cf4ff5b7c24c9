/*
 * A List of PhoneNumbers under its own type name; each constructor forwards to the List
 * constructor of the same shape.
 */
using System.Collections.Generic;

namespace RalreLia.WesternUnion
{
	public class PhoneNumbersCollection : List<PhoneNumbers>
	{
		public PhoneNumbersCollection () : base()
		{
		}

        public PhoneNumbersCollection(int capacity) : base(capacity)
        {
        }

        public PhoneNumbersCollection(IEnumerable<PhoneNumbers> collection) : base(collection)
        {
        }
    }
}
