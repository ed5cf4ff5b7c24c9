/*
 * A list of RouteAssembly entries whose two virtual RegisterTo overloads have empty bodies here,
 * so calling them registers nothing unless a derived class overrides them.
 */
namespace Foundation.Routing
{
    using System.Collections.Generic;

    public class RouteAssemblyCollection : List<RouteAssembly>
    {
        public RouteAssemblyCollection()
        {
        }

        public RouteAssemblyCollection(int capacity) : base(capacity)
        {
        }

        /// <summary>
        /// Copies the given entries in enumeration order.
        /// </summary>
        public RouteAssemblyCollection(IEnumerable<RouteAssembly> collection) : base(collection)
        {
        }

        public virtual void RegisterTo(IRouteRegistration registration)
        {
        }

        public virtual void RegisterTo(IRouteRegistration registration, RouteUriCollection hosts)
        {
        }
    }
}
