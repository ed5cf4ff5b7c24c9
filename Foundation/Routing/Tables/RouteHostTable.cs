/*
 * Files controllers and route behaviors for one host by port. Addresses without a port go to the
 * Unspecified table, and each port gets its own RoutePortTable, created on its first registration.
 * A lookup reads exactly one of these tables, chosen by the address's port, so a lookup without a
 * port never reaches entries filed under a port, and the reverse also holds.
 */
namespace Foundation.Routing.Tables
{
    using System.Collections.Generic;

    internal class RouteHostTable
    {
        internal RouteHostTable(string host)
        {
            this.Host = host;
            // Created up front so that registrations with a null address or no port always have a
            // table; it carries a null port.
            this.Unspecified = new RoutePortTable(null);
            this.Ports = new Dictionary<int, RoutePortTable>();
        }

        internal string Host { get; set; }

        internal RoutePortTable Unspecified { get; set; }

        internal Dictionary<int, RoutePortTable> Ports { get; set; }

        /// <summary>
        /// Yields nothing for a null address, even though RegisterController files null-address
        /// controllers under Unspecified. Results are produced lazily as the caller iterates.
        /// </summary>
        internal IEnumerable<IRouteController> EnumerateControllers(IRouteUri uri)
        {
            if (uri != null)
            {
                if (uri.Port == null)
                {
                    RoutePortTable table = this.Unspecified;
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
                    RoutePortTable table2;
                    // An unknown port yields nothing and does not fall back to Unspecified. For
                    // example, a controller registered for port 8080 is not found by a lookup for
                    // port 443.
                    if (this.Ports.TryGetValue(uri.Port.Value, out table2))
                    {
                        foreach (IRouteController controller in table2.EnumerateControllers(uri))
                        {
                            yield return controller;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: the first address with Port 8080 creates and stores a table for 8080, and later
        /// 8080 addresses reuse it.
        /// </summary>
        internal virtual void RegisterController(IRouteUri uri, IRouteController controller)
        {
            if (uri == null)
            {
                this.Unspecified.RegisterController(null, controller);
            }
            else if (uri.Port == null)
            {
                this.Unspecified.RegisterController(uri, controller);
            }
            else
            {
                RoutePortTable table;
                if (!this.Ports.TryGetValue(uri.Port.Value, out table))
                {
                    table = new RoutePortTable(uri.Port);
                    this.Ports[uri.Port.Value] = table;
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
            if (uri == null || uri.Port == null)
            {
                this.Unspecified.RegisterRoute(uri, route);
            }
            else
            {
                RoutePortTable table;
                if (!this.Ports.TryGetValue(uri.Port.Value, out table))
                {
                    table = new RoutePortTable(uri.Port);
                    this.Ports[uri.Port.Value] = table;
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
            // Pending routes come from Unspecified first, then from the port tables in dictionary
            // order, which is not guaranteed. Adding a port while this runs throws
            // InvalidOperationException.
            foreach (RoutePortTable table in this.Ports.Values)
            {
                foreach (PendingRoute pending in table.EnumeratePendingRoutes(context))
                {
                    yield return pending;
                }
            }
        }
    }
}
