using System;
using Foundation.Configuration;
using Foundation.Packaging;
using Foundation.Serialization;

namespace Foundation.Discovery
{
    public class ServiceHost : ServiceComponentBase, IServiceHost
    {
        private string _uri;
        private bool _local;
        private IServiceConfiguration _configuration;

        private ServiceHost() { }
        public ServiceHost(IServiceDiscovery discovery, IServiceDiscovery providedBy) : base(discovery, providedBy) { }

        public Guid? Id
        {
            set => m_Origin = new DataAddress(Location.Inherit, Locality.Any, PersistenceMethod.Strong, value);
        }
        public string Uri
        {
            set => _uri = value;
        }
        public bool IsLocal
        {
            set => _local = value;
        }
        public IServiceConfiguration Configuration
        {
            set => _configuration = value;
        }
    }
}
