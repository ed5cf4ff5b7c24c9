/*
 * Holds a serializable discovery description, made of a host list and a scope collection, and
 * registers it by resolving one route host from the registration with _ResolveRouteHost and
 * passing that host to the scopes.
 */
using Foundation;
using Foundation.AppServer;
using Foundation.Discovery;
using Foundation.Packaging;
using Foundation.Serialization;
using System.Collections.Concurrent;

namespace Foundation.Routing
{
    [DataObject("route_discovery")]
    public partial class RouteDiscovery
    {
        private RouteUriCollection _hosts;
        private RouteDiscoveryScopeCollection _scopes;
        [DataProperty("hosts")]
        public RouteUriCollection Hosts { get => this._hosts; set => this._hosts = value; }
        [DataProperty("scopes")]
        public RouteDiscoveryScopeCollection Scopes { get => this._scopes; set => this._scopes = value; }


        public virtual void RegisterTo(IRouteRegistration registration)
        {
            var route_host = _ResolveRouteHost(registration);

            // With no scopes set, the host is still resolved but nothing is registered.
            if (this.Scopes != null)
            {
                this.Scopes.RegisterTo(registration, route_host);
            }
        }

    }
}
