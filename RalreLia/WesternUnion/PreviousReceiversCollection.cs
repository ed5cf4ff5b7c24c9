/*
 * A List of Receivers under the PreviousReceivers type name; each constructor forwards to the List
 * constructor of the same shape.
 */
using System.Collections.Generic;

namespace RalreLia.WesternUnion
{    
	public class PreviousReceiversCollection : List<Receivers>
	{
		public PreviousReceiversCollection () : base()
		{
		}

        public PreviousReceiversCollection(int capacity) : base(capacity)
        {
        }

        public PreviousReceiversCollection(IEnumerable<Receivers> collection) : base(collection)
        {
        }
    }
}
