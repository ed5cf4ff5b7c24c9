/*
 * Files controllers and route behaviors for one scheme by host, with each host's table then
 * dividing them by port. Addresses without a host go to the Unspecified table, and each named host
 * gets a RouteHostTable on its first registration. A lookup reads only the table that matches the
 * address's host, so a lookup without a host never reaches entries filed under a named host.
 */
namespace Foundation.Routing.Tables
{
    using System.Collections.Generic;

    internal class RouteSchemeTable
    {
        internal RouteSchemeTable(string scheme)
        {
            this.Scheme = scheme;
            // Created up front so that registrations with a null address or no host always have a
            // table; it carries a null host.
            this.Unspecified = new RouteHostTable(null);
            this.Hosts = new Dictionary<string, RouteHostTable>();
        }

        internal string Scheme { get; set; }

        internal RouteHostTable Unspecified { get; set; }

        /// <summary>
        /// The default string comparer is ordinal and case-sensitive, so "Example.com" and
        /// "example.com" get separate tables. A null host is never used as a key because that case
        /// goes to Unspecified.
        /// </summary>
        internal Dictionary<string, RouteHostTable> Hosts { get; set; }

        /// <summary>
        /// Yields nothing for a null address, although RegisterController accepts one, and yields
        /// nothing for a host that has never been registered.
        /// </summary>
        internal IEnumerable<IRouteController> EnumerateControllers(IRouteUri uri)
        {
            if (uri != null)
            {
                if (uri.Host == null)
                {
                    RouteHostTable table = this.Unspecified;
                    if (table != null)
                    {
                        foreach (IRouteController controller in table.EnumerateControllers(uri))
                        {
                            yield return controller;
                        }
                    }
                }
                else
                {
                    RouteHostTable hostTable;
                    if (this.Hosts.TryGetValue(uri.Host, out hostTable))
                    {
                        foreach (IRouteController controller in hostTable.EnumerateControllers(uri))
                        {
                            yield return controller;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null address passes null down to Unspecified, while an address without a host passes
        /// the address itself so the port level can still use its port.
        /// </summary>
        internal virtual void RegisterController(IRouteUri uri, IRouteController controller)
        {
            if (uri == null)
            {
                this.Unspecified.RegisterController(null, controller);
            }
            else if (uri.Host == null)
            {
                this.Unspecified.RegisterController(uri, controller);
            }
            else
            {
                RouteHostTable table;
                if (!this.Hosts.TryGetValue(uri.Host, out table))
                {
                    table = new RouteHostTable(uri.Host);
                    this.Hosts[uri.Host] = table;
                    table.RegisterController(uri, controller);
                }
                else
                {
                    table.RegisterController(uri, controller);
                }
            }
        }

        internal virtual void RegisterRoute(IRouteBehaviorUri uri, IRouteBehavior route)
        {
            // Unlike RegisterController, a null address and an address without a host take the
            // same branch and both pass the address unchanged.
            if (uri == null || uri.Host == null)
            {
                this.Unspecified.RegisterRoute(uri, route);
            }
            else
            {
                RouteHostTable table;
                if (!this.Hosts.TryGetValue(uri.Host, out table))
                {
                    table = new RouteHostTable(uri.Host);
                    this.Hosts[uri.Host] = table;
                    table.RegisterRoute(uri, route);
                }
                else
                {
                    table.RegisterRoute(uri, route);
                }
            }
        }

        internal IEnumerable<PendingRoute> EnumeratePendingRoutes(IRouteReviewContext context)
        {
            if (this.Unspecified != null)
            {
                foreach (PendingRoute pending in this.Unspecified.EnumeratePendingRoutes(context))
                {
                    yield return pending;
                }
            }
            // Named hosts follow Unspecified in dictionary order, which is not guaranteed.
            // Registering a new host during this iteration throws InvalidOperationException.
            foreach (RouteHostTable table in this.Hosts.Values)
            {
                foreach (PendingRoute pending in table.EnumeratePendingRoutes(context))
                {
                    yield return pending;
                }
            }
        }
    }
}
