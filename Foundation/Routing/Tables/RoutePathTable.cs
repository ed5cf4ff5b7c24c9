/*
 * Collects the controllers and route behaviors registered for one path, and later yields those
 * behaviors as pending routes. Registration keeps only entries whose URI path is null or equal to
 * this table's path. Behaviors without a verb go to one shared list, and the rest go into per-verb
 * lists that are created on first use.
 */
namespace Foundation.Routing.Tables
{
    using System.Collections.Generic;
    using System.Linq;

    internal class RoutePathTable
    {
        internal RoutePathTable(string path)
        {
            this.Path = path;
            this.Controllers = new List<IRouteController>();
            this.Unspecified = new List<IRouteBehavior>();
            this.Verbs = new Dictionary<string, List<IRouteBehavior>>();
        }

        internal string Path { get; set; }

        internal List<IRouteController> Controllers { get; set; }

        internal List<IRouteBehavior> Unspecified { get; set; }

        internal Dictionary<string, List<IRouteBehavior>> Verbs { get; set; }

        /// <summary>
        /// A null URI or a null URI path counts as a match; a different path means the controller
        /// is silently not added.
        /// </summary>
        internal virtual void RegisterController(IRouteUri uri, IRouteController controller)
        {
            if (uri == null || uri.Path == null || uri.Path == this.Path)
            {
                this.Controllers.Add(controller);
            }
        }

        /// <summary>
        /// A null URI puts the route into Unspecified, while a URI whose path does not match drops
        /// the route without error.
        /// </summary>
        internal virtual void RegisterRoute(IRouteBehaviorUri uri, IRouteBehavior route)
        {
            if (uri != null)
            {
                List<IRouteBehavior> list;
                if (uri.Path == null || uri.Path == this.Path)
                {
                    if (uri.Verb == null)
                    {
                        this.Unspecified.Add(route);
                    }
                    else if (!this.Verbs.TryGetValue(uri.Verb, out list))
                    {
                        list = new List<IRouteBehavior>();
                        this.Verbs[uri.Verb] = list;
                        list.Add(route);
                    }
                    else
                    {
                        list.Add(route);
                    }
                }
            }
            else
            {
                this.Unspecified.Add(route);
            }
        }

        /// <summary>
        /// Lazily yields the verb-less behaviors first, then each verb's list in dictionary order.
        /// With a context, each behavior is replaced by what its OnRouteLoaded returns, and a null
        /// return is skipped. OnRouteLoaded runs only as the caller advances the enumeration.
        /// </summary>
        internal IEnumerable<PendingRoute> EnumeratePendingRoutes(IRouteReviewContext context)
        {
            foreach (IRouteBehavior currentBehavior in this.Unspecified.Concat(this.Verbs.Values.SelectMany(x => x)))
            {
                PendingRoute route = new PendingRoute();
                if (context != null)
                {
                    route.Behavior = currentBehavior.OnRouteLoaded(context);
                }
                else
                {
                    route.Behavior = currentBehavior;
                }
                if (route.Behavior != null)
                {
                    yield return route;
                }
            }
        }
    }
}
