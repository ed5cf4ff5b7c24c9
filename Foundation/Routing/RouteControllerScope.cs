/*
 * Serializable defaults applied to a package's controllers: hosts, a URI and an optional priority,
 * stored under route_controller_scope. RouteDiscoveryScopeCollection.RegisterTo creates one for a
 * package whose ControllerDefaults is null. It then replaces the Hosts with those of the discovery
 * scope whenever that scope has hosts.
 */
using Foundation.AppServer;
using Foundation.Discovery;
using Foundation.Packaging;
using Foundation.Serialization;
using System;

namespace Foundation.Routing
{
    [DataObject("route_controller_scope")]
    public partial class RouteControllerScope
    {
        #region Fields
        private RouteUriCollection _hosts;
        private string _uri;
        private Nullable<int> _priority;
        #endregion
        #region Properties
        [DataProperty("hosts")]
        public RouteUriCollection Hosts { get => this._hosts; set => this._hosts = value; }
        [DataProperty("uri")]
        public string Uri { get => this._uri; set => this._uri = value; }
        [DataProperty("priority")]
        public Nullable<int> Priority { get => this._priority; set => this._priority = value; }
        #endregion
        #region Methods
        public virtual void CopyTo(RouteControllerScope destination, bool includeHosts = true)
        {

        }
        #endregion
    }
}
