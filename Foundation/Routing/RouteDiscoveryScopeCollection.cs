/*
 * An ordered list of discovery scopes that are registered one after another against a route
 * registration. A scope without packages registers its hosts and then registers its assemblies
 * into a fresh sub-registration. A scope with packages instead pushes its hosts into each
 * package's controller defaults and lets each package register itself with the same hosts
 * argument.
 */
using Foundation.AppServer;
using Foundation.AppServer.Packaging;
using Foundation.Discovery;
using Foundation.Serialization;
using System;
using System.Collections.Generic;

namespace Foundation.Routing
{
    [DataObject("route_scopes")]
    public class RouteDiscoveryScopeCollection : List<RouteDiscoveryScope>
    {
        #region Constructors
        public RouteDiscoveryScopeCollection()
        { }
        public RouteDiscoveryScopeCollection(int capacity) : base(capacity)
        { }
        public RouteDiscoveryScopeCollection(IEnumerable<RouteDiscoveryScope> collection) : base(collection)
        { }
        #endregion

        #region Methods

        public virtual void RegisterTo(IRouteRegistration registration, RouteUriCollection hosts = null)
        {
            this.ForEach(route_scope =>
            {
                // The sub-registration is created only when the action runs, so each scope that
                // has assemblies gets its own separate one.
                var action = new Action(() =>
                {
                    var uri = registration.CreateSubRegistration();
                    if (route_scope.Assemblies != null)
                    {
                        route_scope.Assemblies.RegisterTo(uri);
                    }
                });

                // A null or empty Packages selects this branch, where hosts are registered before
                // assemblies.
                if (route_scope.Packages == null || route_scope.Packages.Count == 0)
                {
                    if (route_scope.Hosts != null)
                    {
                        route_scope.Hosts.RegisterTo(hosts, registration);
                    }
                    if (route_scope.Assemblies != null)
                    {
                        action();
                    }
                }
                else
                {

                    route_scope.Packages.ForEach(package =>
                    {
                        // Each package is expected to be a RoutePackage. For any other type the
                        // as-cast yields null, and reading ControllerDefaults throws a
                        // NullReferenceException.
                        var package_scope = (package as RoutePackage).ControllerDefaults;


                        if (package_scope == null)
                        {
                            package_scope = (package as RoutePackage).ControllerDefaults = new RouteControllerScope();
                        }

                        // When Hosts is null, any hosts already in the defaults are kept.
                        // Otherwise they are replaced by this scope's collection instance, which
                        // is shared, not copied.
                        if (route_scope.Hosts != null)
                        {
                            package_scope.Hosts = route_scope.Hosts;
                        }

                        (package as RoutePackage).RegisterTo(registration, hosts);
                    });
                }
            });
        }

        #endregion
    }
}
