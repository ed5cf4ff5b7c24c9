/*
 * A list of GestureBase items whose constructors pass straight to List, with no data root
 * attribute.
 */
using System.Collections.Generic;

namespace Bank.Online.Documents.Gestures
{
    /// <seealso cref="System.Collections.Generic.List{Bank.Online.Documents.Gestures.GestureBase}" />
    public class GestureCollection : List<GestureBase>
    {
        public GestureCollection()
        {
        }

        public GestureCollection(int capacity)
            : base(capacity)
        {
        }

        /// <summary>
        /// Copies the items in enumeration order; a null source throws.
        /// </summary>
        public GestureCollection(IEnumerable<GestureBase> collection)
            : base(collection)
        {
        }
    }
}
