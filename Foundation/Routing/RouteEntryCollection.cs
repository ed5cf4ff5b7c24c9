/*
 * A plain list of route entry definitions with the standard List constructors: empty, with an
 * initial capacity, or filled from an existing sequence.
 */
using Foundation.AppServer;
using Foundation.Discovery;
using Foundation.Serialization;
using System.Collections.Generic;

namespace Foundation.Routing
{
    public partial class RouteEntryCollection : List<IRouteEntryDefinition>
    {
        #region Constructors
        public RouteEntryCollection()
        { }
        public RouteEntryCollection(int capacity) : base(capacity)
        { }
        public RouteEntryCollection(IEnumerable<IRouteEntryDefinition> collection) : base(collection)
        { }
        #endregion
    }
}
