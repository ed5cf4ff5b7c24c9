/*
 * Groups the route tables for one port: a fallback table with a null path, plus one RoutePathTable
 * per registered path, created on first registration. Registrations without a path go to the
 * fallback table. Controller lookup walks a request path from most to least specific, and
 * pending-route enumeration covers the fallback table before the path tables.
 */
namespace Foundation.Routing.Tables
{
    using System;
    using System.Collections.Generic;

    internal class RoutePortTable
    {
        internal RoutePortTable(int? port)
        {
            this.Port = port;
            this.Unspecified = new RoutePathTable(null);
            // Goes through RoutePathTable.RegisterRoute, so NotFoundRouteBehavior.Default is kept
            // only when this URI's path is null, matching the fallback table's null path.
            this.Unspecified.RegisterRoute(new RouteBehaviorUri("", RouteVerbs.Read, null), NotFoundRouteBehavior.Default);
            this.Paths = new Dictionary<string, RoutePathTable>();
        }

        internal int? Port { get; set; }

        internal RoutePathTable Unspecified { get; set; }

        internal Dictionary<string, RoutePathTable> Paths { get; set; }

        /// <summary>
        /// A null URI yields nothing, and a null path yields only the fallback table's controllers.
        /// Otherwise the exact path's controllers come first, then those of each parent path. For
        /// example, "/a/b" checks "/a/b", then "/a" (cut at the slash at index 2), then stops at ""
        /// because the slash is at index 0. The fallback table is not included for non-null paths.
        /// </summary>
        internal IEnumerable<IRouteController> EnumerateControllers(IRouteUri uri)
        {
            if (uri != null)
            {
                if (uri.Path == null)
                {
                    RoutePathTable table = this.Unspecified;
                    if (table != null)
                    {
                        foreach (IRouteController controller in table.Controllers)
                        {
                            yield return controller;
                        }
                    }
                }
                else
                {
                    do
                    {
                        RoutePathTable pathTable;
                        if (this.Paths.TryGetValue(uri.Path, out pathTable))
                        {
                            foreach (IRouteController controller in pathTable.Controllers)
                            {
                                yield return controller;
                            }
                        }
                        // Math.Max turns a path with no slash into the empty path that ends the
                        // loop, rather than passing -1 to Substring. The rebuilt URI keeps the
                        // scheme, host and port.
                        int separatorIndex = uri.Path.LastIndexOf("/");
                        uri = new RouteUri(uri.Scheme, uri.Host, uri.Port, uri.Path.Substring(0, Math.Max(separatorIndex, 0)));
                    }
                    while (uri.Path.Length != 0);
                }
            }
        }

        /// <summary>
        /// The fallback registration passes a null URI, which RoutePathTable accepts without
        /// checks. A path table accepts the controller because its path equals uri.Path.
        /// </summary>
        internal virtual void RegisterController(IRouteUri uri, IRouteController controller)
        {
            if (uri != null && uri.Path != null)
            {
                RoutePathTable table;
                if (!this.Paths.TryGetValue(uri.Path, out table))
                {
                    table = new RoutePathTable(uri.Path);
                    this.Paths[uri.Path] = table;
                    table.RegisterController(uri, controller);
                }
                else
                {
                    table.RegisterController(uri, controller);
                }
            }
            else
            {
                this.Unspecified.RegisterController(null, controller);
            }
        }

        /// <summary>
        /// Unlike RegisterController, the URI itself goes to the fallback table, so a path-less
        /// URI's verb still selects a per-verb list there.
        /// </summary>
        internal virtual void RegisterRoute(IRouteBehaviorUri uri, IRouteBehavior route)
        {
            if (uri != null && uri.Path != null)
            {
                RoutePathTable table;
                if (!this.Paths.TryGetValue(uri.Path, out table))
                {
                    table = new RoutePathTable(uri.Path);
                    this.Paths[uri.Path] = table;
                    table.RegisterRoute(uri, route);
                }
                else
                {
                    table.RegisterRoute(uri, route);
                }
            }
            else
            {
                this.Unspecified.RegisterRoute(uri, route);
            }
        }

        /// <summary>
        /// Lazily yields the fallback table's pending routes, then those of each path table in the
        /// dictionary's order.
        /// </summary>
        internal IEnumerable<PendingRoute> EnumeratePendingRoutes(IRouteReviewContext context)
        {
            if (this.Unspecified != null)
            {
                foreach (PendingRoute pending in this.Unspecified.EnumeratePendingRoutes(context))
                {
                    yield return pending;
                }
            }
            foreach (RoutePathTable table in this.Paths.Values)
            {
                foreach (PendingRoute pending in table.EnumeratePendingRoutes(context))
                {
                    yield return pending;
                }
            }
        }
    }
}
