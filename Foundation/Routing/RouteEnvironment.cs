/*
 * Bundles the services a routing step works against into one IRouteEnvironment object:
 * configuration, the route table, package and discovery load contexts, serialization type
 * resolution, documentation, resources, dependencies and route events. Every service is a plain
 * read/write property over a field, with no null checks or defaults, so a service that is never
 * assigned reads back as null.
 */
using Foundation.Configuration;
using Foundation.Discovery;
using Foundation.Documentation;
using Foundation.Localization;
using Foundation.Packaging;
using Foundation.Routing.Events;
using Foundation.Routing.Tables;
using Foundation.Serialization;

namespace Foundation.Routing
{
    public class RouteEnvironment : IRouteEnvironment
    {
        #region Fields
        private IConfigurationManager _configuration;
        private IRouteTable _routes;
        private IPackageLoadContext _packages;
        private IDiscoveryLoadContext _discovery;
        private ISerializationTypeResolver _serialization;
        private IDocumentationProvider _documentation;
        private IResourceCatalog _resources;
        private IDependencySource _dependencies;
        private IRouteEvents _events;
        #endregion
        #region IRouteEnvironment Impliemtation
        public IConfigurationManager Configuration { get => this._configuration; set => this._configuration = value; }
        public IRouteTable Routes { get => this._routes; set => this._routes = value; }
        public IPackageLoadContext Packages { get => this._packages; set => this._packages = value; }
        public IDiscoveryLoadContext Discovery { get => this._discovery; set => this._discovery = value; }
        public ISerializationTypeResolver Serialization { get => this._serialization; set => this._serialization = value; }
        public IDocumentationProvider Documentation { get => this._documentation; set => this._documentation = value; }
        public IResourceCatalog Resources { get => this._resources; set => this._resources = value; }
        public IDependencySource Dependencies { get => this._dependencies; set => this._dependencies = value; }
        public IRouteEvents Events { get => this._events; set => this._events = value; }
        #endregion
        #region Methods
        /// <summary>
        /// Because it takes a parameter, this is an ordinary method and not the garbage collector's
        /// finalizer. The body is empty, so any work for the given IRouteProcessorContext comes
        /// from overrides in derived classes.
        /// </summary>
        public virtual void Finalize(IRouteProcessorContext context)
        {



        }
        #endregion
    }
}
