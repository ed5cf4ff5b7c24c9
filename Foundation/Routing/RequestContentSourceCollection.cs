/*
 * A list of request content sources that also serves as an IRequestContentSourceCollection,
 * keeping List's three constructors and adding no behavior of its own.
 */
namespace Foundation.Routing
{
    using System.Collections.Generic;

    public class RequestContentSourceCollection : List<IRequestContentSource>, IRequestContentSourceCollection
    {
        public RequestContentSourceCollection()
        {
        }

        /// <summary>
        /// Capacity only reserves space, so the list still starts empty.
        /// </summary>
        public RequestContentSourceCollection(int capacity) : base(capacity)
        {
        }

        public RequestContentSourceCollection(IEnumerable<IRequestContentSource> collection) : base(collection)
        {
        }
    }
}
