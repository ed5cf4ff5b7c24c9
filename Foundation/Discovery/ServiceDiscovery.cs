using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Foundation.Collections;
using Foundation.Configuration;
using Foundation.Configuration.Http;
using Foundation.Http;
using Foundation.Packaging;
using Foundation.Serialization;

namespace Foundation.Discovery
{
    [DataObject("group")]
    public class ServiceDiscovery : LockableCollection<IServiceDiscovery>, IServiceDiscovery
    {
        #region Private Fields

        private IConfigurationManager _configuration;
        private IServiceDiscovery _parent;
        private List<ILockRemovalToken> _locks;

        private static IServiceDiscovery m_Default;

        #endregion
        #region Public Properties

        public static IServiceDiscovery Default
        {
            set => m_Default = value;
        }

        #region IServiceDiscovery Members

        public IConfigurationManager Configuration
        {
            set => _configuration = value;
        }

        #endregion

        #endregion
        #region Public Methods

        #region IServiceDiscovery Members

        public void ManagedBy(IServiceDiscovery parent)
        {
            _parent = parent;
        }

        #endregion

        #endregion
        #region Protected Methods

        protected override void LockEntries()
        {
            _locks = new List<ILockRemovalToken>();
            foreach (IServiceDiscovery discovery in this)
            {
                _locks.Add(discovery.Lock());
            }
        }
        protected override void Unlock()
        {
            foreach (ILockRemovalToken locked in _locks)
            {
                locked.Release();
            }
            _locks.Clear();
        }
        protected override void Setup(IServiceDiscovery entry)
        {
            entry.Configuration = _configuration;
            entry.ManagedBy(_parent);
        }

        #endregion
        #region Aggregation

        public async Task<IServiceManager> GetServiceAsync(string uri)
        {
            // This has to be done to get the correct underlying types
            if (uri == null && GetType() == typeof(ServiceDiscovery)) return this;

            IUri parsed = uri == null ? Uri.Empty : Uri.Parse(uri);
            string service = parsed.Service;
            if (service != null)
            {
                IServiceManager manager;
                lock (this)
                {
                    manager = this.FirstOrDefault(x => x.Name.Matches(service) && x.Version.Matches(parsed.Version));
                }
                return manager != null ? await manager.GetServiceAsync(parsed.Nested) : null;
            }
            // If no service information was given us, its asking about the host detail information rather then information about that service.
            return this;
        }
        /// <summary>
        /// Get a list of service hosts that match the uri with the service discovery group. The order of the service hosts are used so that the selected hosts are in the order of
        /// most current version and then by host priority. If the version is allowed the services host must have a matching version to the uri. This means that when using a uri without 
        /// a version or the wild character '@*' the highest matching version will be the host list returned. If the wild character '&' is used any version will be allowed.
        /// </summary>
        /// <param name="uri">The uri to create the selected host list from.</param>
        /// <returns>The host list of services mathing the uri.</returns>
        public async Task<ServiceHostManagerCollection> GetHostsAsync(string uri)
        {
            ServiceHostManagerCollection collection = new ServiceHostManagerCollection();
            // This has to be done to get the correct underlying types
            if (uri == null && GetType() == typeof(ServiceDiscovery)) return collection;

            IUri parsed = uri == null ? Uri.Empty : Uri.Parse(uri);
            string service = parsed.Service;
            if (service != null)
            {
                List<IServiceDiscovery> entries;
                lock (this)
                {
                    entries = this.Where(x => x.Name.Matches(service) && x.Version.Matches(parsed.Version)).ToList();
                }
                foreach (IServiceDiscovery entry in entries)
                {
                    ServiceHostManagerCollection added = await entry.GetHostsAsync(parsed.Nested);

                    collection.AddRange(added);
                }
                return collection;
            }
            // If no service information was given us, its asking about the host detail information rather then information about that service.
            return collection;
        }

        /// <summary>
        /// Get a list of service endpoints that match the service and division. The endpoints are optimized for both version and priority.
        /// </summary>
        /// <param name="service">The service endpoints required</param>
        /// <param name="version">The version precidence is used to deteremin the best fallback.</param>
        /// <returns>The optimized list of endpoints that match the name/version arguments.</returns>
        public async Task<IServiceEndpointManager> GetEndpointAsync(string service, string version = "@~")
        {
            ServiceHostManagerCollection hosts = await GetHostsAsync(service);
            ServiceEndpointCollection collection = new ServiceEndpointCollection();
            foreach (IServiceHost host in hosts)
            {
                collection.AddRange(host.Services.Where(x => x.Name.Matches(service) && x.Version.Matches(version)));
            }
            return new ServiceEndpointManager(this, collection.OrderBy(x => x.Version).FirstOrDefault());
        }
        /// <summary>
        /// Get a list of host endpoints specific to the host name. The endpoint is the location on that host for the service.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="host"></param>
        /// <returns></returns>
        public async Task<IServiceEndpointManager> GetEndpointFromHostAsync(string service, string host)
        {
            ServiceHostManagerCollection hosts = await GetHostsAsync(service);
            ServiceEndpointCollection collection = new ServiceEndpointCollection();
            foreach (IServiceHost item in hosts.Where(x => x.Name.Matches(host)))
            {
                collection.AddRange(item.Services.Where(x => x.Name.Matches(service)));
            }
            return new ServiceEndpointManager(this, collection.FirstOrDefault());
        }
        /// <summary>
        /// Get a list of host endpoints specific to the partition division. The endpoint is the location on that host for the service.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="division"></param>
        /// <returns></returns>
        public async Task<IServiceEndpointManager> GetEndpointFromDivisionAsync(string service, int division)
        {
            ServiceHostManagerCollection hosts = await GetHostsAsync(service);
            ServiceEndpointCollection collection = new ServiceEndpointCollection();
            foreach (IServiceHost host in hosts)
            {
                collection.AddRange(host.Services.Where(x => x.Name.Matches(service) && x.Division == unchecked((uint)division)));
            }
            return new ServiceEndpointManager(this, collection.FirstOrDefault());
        }
        #endregion


    }
}
