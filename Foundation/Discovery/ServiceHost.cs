/*
 * Describes one service host: its URI, whether it is local, and its configuration. Setting Id
 * replaces the inherited origin address with one built from the given Guid.
 */
using System;
using Foundation.Configuration;
using Foundation.Packaging;
using Foundation.Serialization;

namespace Foundation.Discovery
{
    public partial class ServiceHost : ServiceComponentBase, IServiceHost
    {
        private string _uri;
        private bool _local;
        private IServiceConfiguration _configuration;

        private ServiceHost() { }
        public ServiceHost(IServiceDiscovery discovery, IServiceDiscovery providedBy) : base(discovery, providedBy) { }

        public Guid? Id
        {
            // Write-only: each assignment builds a new DataAddress from Location.Inherit,
            // Locality.Any, PersistenceMethod.Strong and the Guid. This includes a null Guid.
            set => m_Origin = new DataAddress(Location.Inherit, Locality.Any, PersistenceMethod.Strong, value);
        }
        public string Uri
        {
            get => _uri;
            set => _uri = value;
        }
        public bool IsLocal
        {
            get => _local;
            set => _local = value;
        }
        public IServiceConfiguration Configuration
        {
            get => _configuration;
            set => _configuration = value;
        }
    }
}
