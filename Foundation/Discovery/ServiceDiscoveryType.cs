/*
 * Resolves a service implementation of type TService through a discovery load context, by service
 * name and version. Every constructor funnels into InitFrom, which stores the discovery context,
 * name, version and that context's parent dependencies, and throws NotSupportedException when the
 * context is not a discovery context. Setters can later replace these values or preset a default
 * type. GetServiceAsync returns the preset type, or looks one up once and caches it, then converts
 * it to TService.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Foundation.Configuration;
using Foundation.Configuration.Http;
using Foundation.Diagnostics;
using Foundation.Packaging;
using Foundation.Serialization;
using Foundation.Serialization.Http;
using Foundation.Serialization.Xml;
using Foundation.Services;
using Foundation.Discovery;
using Foundation.Threading.Tasks;

namespace Foundation.Discovery
{
    public class ServiceDiscovery<TService> where TService : class
    {
        private string _name;
        private string _version;
        private IDiscoveryLoadContext _discovery;
        private IDependencyLoadContext _dependencies;

        #region Readonly Properties

        private IDependencyType _defaultType;

        #endregion Readonly Properties
        #region Constructors

        public ServiceDiscovery(string service = null, string version = null)
        {
            // The cast makes this call go to the overload that checks for a discovery context, so
            // a default context that lacks discovery support throws here.
            InitFrom(((IAssemblyLoadContext)Loader.Default.DefaultLoadContext), service, version);
        }
        public ServiceDiscovery(Assembly assembly, string service = null, string version = null)
        {
            IAssemblyLoadContext context = Loader.Default.GetContext(assembly);
            // A discovery context initialises directly; any other context goes to the checking
            // overload, which always throws NotSupportedException for it.
            if (!(context is IDiscoveryLoadContext discovery))
            {
                InitFrom(context, service, version);
                return;
            }
            InitFrom(discovery, service, version);
        }
        public ServiceDiscovery(IAssemblyLoadContext context, string service = null, string version = null)
        {
            if (!(context is IDiscoveryLoadContext discovery))
            {
                InitFrom(context, service, version);
                return;
            }
            InitFrom(discovery, service, version);
        }
        public ServiceDiscovery(IDiscoveryLoadContext context, string service = null, string version = null)
        {
            InitFrom(context, service, version);
        }

        private void InitFrom(IAssemblyLoadContext context, string service, string version)
        {
            if (!(context is IDiscoveryLoadContext discovery))
            {
                throw new NotSupportedException("The assembly is not part of the node discovery service.");
            }
            InitFrom(discovery, service, version);
        }
        private void InitFrom(IDiscoveryLoadContext context, string service, string version)
        {
            _discovery = context;
            _name = service;
            _version = version;
            // Dependencies come from the discovery context's parent unless the Dependencies setter
            // replaces them later.
            _dependencies = context.ParentDependencies;
        }

        #endregion Constructors

        #region Public Properties

        public string Name
        {
            set => _name = value;
        }
        public string Version
        {
            set => _version = value;
        }

        [DataDependency]
        public IDiscoveryLoadContext Discovery
        {
            set => _discovery = value;
        }
        [DataDependency]
        public IDependencyLoadContext Dependencies
        {
            set => _dependencies = value;
        }

        /// <summary>
        /// The default type when at least one implementation is not requried.
        /// </summary>
        public Type DefaultType
        {
            // Setting this before GetServiceAsync means no lookup by name and version is ever
            // made.
            set => _defaultType = new DataDependency(new DataAddress(Location.Inherit, Locality.Instance, PersistenceMethod.Strong, value.GetDependencySource()), value, value.GetType());
        }

        #endregion Public Properties

        #region Public Methods

        public async Task<TService> GetServiceAsync()
        {
            if (_defaultType == null)
            {
                // The lookup runs only while nothing is cached, so changing Name or Version after
                // the first successful call does not change the result.
                _defaultType = await _discovery.GetOrCreateDependencyLoadContext().GetTypeAsync(_name, _version);
            }
            return _defaultType.As<TService>();
        }

        #endregion Public Methods
    }
}
