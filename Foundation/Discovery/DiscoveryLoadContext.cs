/*
 * Keeps one cached entry per service name and version and refreshes it on each request. Provide
 * resolves the endpoint manager through the discovery client, then finds or creates the entry in a
 * two-level dictionary under a lock, then awaits the entry's update with the package load context.
 * Entries are never removed, so repeated calls for the same pair share one entry.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Foundation.Configuration;
using Foundation.Packaging;

namespace Foundation.Discovery
{
    using static Resources;

    public partial class DiscoveryLoadContext : IDiscoveryLoadContext
    {
        public readonly static IDiscoveryLoadContext Default;
        /// <summary>
        /// AsyncLocal holds a separate value for each asynchronous call chain, so a value set in
        /// one chain flows through its awaits but not into unrelated chains.
        /// </summary>
        private static AsyncLocal<IDiscoveryLoadContext> _asyncLocal;

        /// <summary>
        /// Outer key is the service name and inner key the version, both compared case-sensitively,
        /// so "Orders" and "orders" get separate entries.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, DiscoveryLoadContextEntry>> _entries;
        private readonly IServiceDiscovery _discovery;
        private readonly IPackageLoadContext _packages;
        private readonly AutoResetEvent _gate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DiscoveryLoadContext()
        {
        }

        public static IDiscoveryLoadContext Local { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DiscoveryLoadContext()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiscoveryLoadContext(IServiceDiscovery discovery, IPackageLoadContext packages)
        {
            Discovery = _discovery = discovery; Packages = _packages = packages;
            _entries = new Dictionary<string, Dictionary<string, DiscoveryLoadContextEntry>>(); _gate = new AutoResetEvent(true);
        }

        public IServiceDiscovery Discovery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IPackageLoadContext Packages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public TimeSpan LockWaitTimeout { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<IDependencyType> Provide(string service, string version)
        {
            // Resolved before the lock because a lock body cannot contain await; if this throws,
            // no entry is created for the pair.
            var endpoint = await Discovery.Client.Service(service).Version(version)
                                               .EndpointManager();

            DiscoveryLoadContextEntry entry;

            // Find-or-create runs under one lock so two concurrent first calls for "orders" and
            // "2.0" cannot each insert their own entry; both update the same instance.
            lock (this._entries)
            {
                if (!this._entries.TryGetValue(service, out var versions))
                {
                    this._entries[service] = versions = new Dictionary<string, DiscoveryLoadContextEntry>();
                }

                if (!versions.TryGetValue(version, out entry))
                {
                    versions[version] = entry = new DiscoveryLoadContextEntry();
                }
            }

            // The update runs outside the lock, so slow updates do not block lookups for other
            // pairs.
            return await entry.Update(Packages, endpoint);
        }
    }

    internal partial class DiscoveryLoadContextEntry
    {
        private IServiceEndpointManager _endpoint;
        private IDependencyType _loader;
        private int _updateEntered;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiscoveryLoadContextEntry()
        {
        }

        public IServiceEndpointManager Endpoint { get => _endpoint; [MethodImpl(MethodImplOptions.NoInlining)] internal set => _endpoint = value; }

        public IDependencyType Loader { get => _loader; [MethodImpl(MethodImplOptions.NoInlining)] internal set => _loader = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void ReviewImplementation(IPackageLoadContext packages)
        {
        }
    }
}
