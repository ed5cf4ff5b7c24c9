/*
 * Holds the data for one service endpoint: its host, version, division, replication policy and
 * configuration, plus an endpoint type fixed by the constructor. ServiceEndpointCollection is the
 * list that ServiceDiscovery fills with matching endpoints and then filters or orders. Every
 * property is a plain field accessor, so nothing is checked on assignment.
 */
using System;
using System.Collections.Generic;
using Foundation.Configuration;

namespace Foundation.Discovery
{
    #region Service Endpoint

    public partial class ServiceEndpoint : ServiceComponentBase, IServiceEndpoint
    {
        #region Private Fields

        private ServiceEndpointType _type;
        private IServiceHost _host;
        private IServiceVersion _version;
        /// <summary>
        /// Nullable, so an endpoint may have no division.
        /// ServiceDiscovery.GetEndpointFromDivisionAsync compares this to a uint with a lifted ==,
        /// so a null division never matches. For example, a request for division 3 skips an
        /// endpoint whose Division is null.
        /// </summary>
        private uint? _division;
        private IReplicationPolicy _replicationPolicy;
        private IServiceConfiguration _configuration;
        #endregion

        #region Constructors

        private ServiceEndpoint() { }
        public ServiceEndpoint(IServiceDiscovery discovery, IServiceDiscovery providedBy, ServiceEndpointType type)
            : base(discovery, providedBy)
        {
            _type = type;
        }

        #endregion

        #region Public Properties

        public ServiceEndpointType EndpointType
        {
            get => _type;
            // Only this class and subclasses can change the type after construction, while the
            // other properties are publicly settable.
            protected set => _type = value;
        }

        #region IServiceEndpoint Members
        #region Composition

        public IServiceHost Host
        {
            get => _host;
            set => _host = value;
        }
        public IServiceVersion Version
        {
            get => _version;
            set => _version = value;
        }
        public uint? Division
        {
            get => _division;
            set => _division = value;
        }
        public IReplicationPolicy ReplicationPolicy
        {
            get => _replicationPolicy;
            set => _replicationPolicy = value;
        }
        public IServiceConfiguration Configuration
        {
            get => _configuration;
            set => _configuration = value;
        }

        #endregion
        #endregion

        #endregion
    }

    #endregion
    #region Service Endpoint Collection

    /// <summary>
    /// A plain List of IServiceEndpoint with the three usual List constructors, so ServiceDiscovery
    /// can use AddRange, Where and OrderBy on it.
    /// </summary>
    public class ServiceEndpointCollection : List<IServiceEndpoint>
    {
        public ServiceEndpointCollection() { }
        public ServiceEndpointCollection(int capacity) : base(capacity) { }
        public ServiceEndpointCollection(IEnumerable<IServiceEndpoint> collection) : base(collection) { }

    }

    #endregion
}
