/*
 * Gives an IServiceDiscovery that ignores everything handed to it. It never reports itself locked,
 * drops any package manager or configuration assigned to it, and ignores the parent passed to
 * ManagedBy. Callers holding this instance get null for Configuration no matter what they set
 * earlier.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

using Foundation.Packaging;
using System.Collections.Generic;
using Foundation.Configuration;
using Foundation.Networking;
using Foundation.Serialization;

using DiscoveredServices = System.Collections.Concurrent.ConcurrentDictionary<System.Guid, Foundation.Discovery.IServiceManager>;
using EndpointBag = System.Collections.Generic.Dictionary<Foundation.Discovery.ServiceEndpointType, Foundation.Networking.EndpointBinding[]>;
using EndpointHosts = System.Collections.Concurrent.ConcurrentDictionary<Foundation.Networking.IHostEndpoint, System.Guid>;
using HostEndpoints = System.Collections.Concurrent.ConcurrentDictionary<System.Guid, Foundation.Networking.IHostEndpoint>;
using ServicePropertyBag = System.Collections.Generic.Dictionary<Foundation.Discovery.ServiceComponentPropertyID, object>;
using ServicePropertyValue = System.Tuple<Foundation.Discovery.ServiceComponentPropertyID, object>;

namespace Foundation.Discovery
{
    [DataObject("unknown")]
    public partial class UnknownServiceDiscovery : IServiceDiscovery
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnknownServiceDiscovery()
        { }

        /// <summary>
        /// This always returns false, so code that checks the lock before changing discovery state
        /// never finds this instance locked.
        /// </summary>
        public bool IsLocked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The setter discards the value and keeps no reference to it.
        /// </summary>
        public Foundation.Packaging.IServicePackageManager Packages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        /// <summary>
        /// The getter returns null even right after a non-null assignment, because the setter
        /// stores nothing; readers must handle a null configuration.
        /// </summary>
        public Foundation.Configuration.IConfigurationManager Configuration
        {
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        /// <summary>
        /// The parent is ignored and no link is recorded, so later calls on this instance behave
        /// the same whether or not this ran.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ManagedBy(IServiceDiscovery parent)
        {
        }
    }
}
