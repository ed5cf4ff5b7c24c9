// Stand-in: the members of the dependency manager, locators, constructors and the unknown discovery that the first commit calls but does not write.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Foundation.Configuration;
using Foundation.Serialization;

namespace Foundation.Networking
{
    public class EndpointBinding { }

    public interface IHostEndpoint { }
}

namespace Foundation.Discovery.Configuration { }

namespace Foundation
{
    public partial class LockRemovalManager
    {
        public TimeSpan Timeout { get; set; } = TimeSpan.FromMinutes(1);
    }

    public static class LockRemovalExtensions
    {
        public static void Entry(this LockRemovalManager manager) { }

        public static ILockRemovalToken CreateToken(this LockRemovalManager manager) => new LockRemovalToken(_ => { }, Guid.NewGuid(), false);

        public static void WaitForUnlock(this ILockRemovalToken token, object owner) { }

        public static void Unlock(this ILockRemovalToken token, object owner = null) => token.Release();
    }
}

namespace Foundation.Discovery
{
    public enum ServiceComponentPropertyID { }

    internal static class DependencyValues
    {
        public static bool Typed<T>(bool found, object raw, out T value)
        {
            value = found ? (T)raw : default;
            return found;
        }
    }

    public interface ISharedDependencyLoadContext : IDependencyLoadContext
    {
        new IDependencySource Container { get; set; }
        new IDiscoveryLoadContext Discovery { get; set; }
    }

    public partial class UnknownServiceDiscovery
    {
        public ILockRemovalToken Lock() => new LockRemovalManager().CreateToken();

        public Task<IServiceManager> GetServiceAsync(string uri) => Task.FromResult<IServiceManager>(null);

        public Task<IServiceHostManager> GetCurrentSystemAsync() => Task.FromResult<IServiceHostManager>(null);

        public Task<IServiceHostManager> GetHostAsync(string uri) => Task.FromResult<IServiceHostManager>(null);

        public Task<IServiceEndpointManager> GetEndpointAsync(string service, string version = null) => Task.FromResult<IServiceEndpointManager>(null);

        public Task<IServiceEndpointManager> GetHostEndpointAsync(string host, string service, string version = null) => Task.FromResult<IServiceEndpointManager>(null);

        public Task<IServiceEndpointManager> GetDivisionAsync(string service, int division) => Task.FromResult<IServiceEndpointManager>(null);

        public Task<IServiceEndpointManager> GetDefaultDivisionAsync(string service, string host) => Task.FromResult<IServiceEndpointManager>(null);
    }

    public partial class DependencyManager
    {
        static DependencyManager() => Default = new DependencyManager();

        public bool Remove(Type dependency) => _dependencies != null && _dependencies.Remove(dependency);

        public bool Remove<TDependency>() => Remove(typeof(TDependency));

        public bool RemoveIndexed(Type dependency) => _indexedDependencies != null && _indexedDependencies.Remove(dependency);

        public bool RemoveIndexed<TDependency>() => RemoveIndexed(typeof(TDependency));

        public bool IsAvailable<T>() => IsAvailable(typeof(T));

        public bool IsAvailable<T>(string index, bool failover) => IsAvailable(typeof(T), index, failover);

        public bool IsAvailable(Type dependency) => (_dependencies != null && _dependencies.ContainsKey(dependency)) || (_fallback?.IsAvailable(dependency) ?? false);

        public bool IsAvailable(Type dependency, string index, bool failover) => TryGet(dependency, index, failover, out _);

        public bool TryGet<T>(out T value) => DependencyValues.Typed(TryGet(typeof(T), out var raw), raw, out value);

        public bool TryGet<T>(string index, bool failover, out T value) => DependencyValues.Typed(TryGet(typeof(T), index, failover, out var raw), raw, out value);

        public bool TryGet(Type dependency, out object value)
        {
            if (_dependencies != null && _dependencies.TryGetValue(dependency, out var fetch)) { value = fetch(); return true; }
            value = null;
            return _fallback != null && _fallback.TryGet(dependency, out value);
        }

        // A keyed dependency; with failover the unkeyed one stands in when the key is not found.
        public bool TryGet(Type dependency, string index, bool failover, out object value)
        {
            if (index == null) return TryGet(dependency, out value);
            if (_indexedDependencies != null && _indexedDependencies.TryGetValue(dependency, out var fetch) && fetch(index, out value)) return true;
            if (_fallback != null && _fallback.TryGet(dependency, index, false, out value)) return true;
            value = null;
            return failover && TryGet(dependency, out value);
        }
    }

    public partial class DependencyLoadContext
    {
        public bool TryGet<T>(out T value, bool allowContextSharing = true) => DependencyValues.Typed(TryGetValue(typeof(T), out var raw, allowContextSharing), raw, out value);

        public bool TryGetValue(Type dependency, out object value, bool allowContextSharing = true)
        {
            value = null;
            return _container != null && _container.TryGet(dependency, out value);
        }
    }

    public partial class DependencyLocator
    {
        // Looks the dependency up in the context's container (by key when one is named), else gives the default value or builds the default type.
        public bool TryGetValue(IDependencyLoadContext context, out object value, bool allowContextSharing = true)
        {
            value = null;
            var container = context?.Container;
            if (container != null && (KeyName == null ? container.TryGet(DependencyType, out value) : container.TryGet(DependencyType, KeyName, Failover, out value))) return true;
            if (HasDefaultValue) { value = DefaultValue; return true; }
            var type = DefaultType ?? (DependencyType != null && !DependencyType.IsAbstract && !DependencyType.IsInterface && !DependencyType.IsPrimitive && DependencyType != typeof(string) ? DependencyType : null);
            if (type == null) return false;
            _defaultType = _defaultTypes.GetOrAdd(type, t => new Discovery.DependencyType(t));
            value = _defaultType.InjectInstance(context, allowContextSharing);
            return value != null;
        }
    }

    public partial class DependencyConstructor
    {
        static DependencyLocator[] Locators(ConstructorInfo constructor) =>
            constructor.GetParameters().Select(p => new DependencyLocator { DependencyType = p.ParameterType, HasDefaultValue = p.HasDefaultValue, DefaultValue = p.HasDefaultValue ? p.DefaultValue : null }).ToArray();

        // Builds the instance with the constructor whose dependencies can all be found (most parameters first), else the parameterless one.
        public object CreateInstance(IDependencyLoadContext context, bool allowContextSharing = true)
        {
            foreach (var locators in _hasRequired.Concat(_fullDefault == null ? Enumerable.Empty<DependencyLocator[]>() : new[] { _fullDefault }))
            {
                var args = new object[locators.Length];
                var all = true;
                for (var i = 0; i < locators.Length && all; i++) all = locators[i].TryGetValue(context, out args[i], allowContextSharing);
                if (all) return _dependencyType.GetConstructor(locators.Select(l => l.DependencyType).ToArray()).Invoke(args);
            }
            if (_parameterless != null) return _parameterless();
            throw new MissingMethodException($"No constructor of {_dependencyType} has dependencies that can be found.");
        }
    }

    public partial class DependencyType
    {
        public object CreateInstance(params object[] args)
        {
            var instance = args == null || args.Length == 0 ? _init?.Invoke() ?? Activator.CreateInstance(_type, true) : Activator.CreateInstance(_type, args);
            _setup?.Invoke(instance);
            return instance;
        }

        public TInstance CreateInstance<TInstance>(params object[] args) => (TInstance)CreateInstance(args);

        // Builds the instance with its dependencies; a per-service type is built once and shared.
        public object InjectInstance(IDependencyLoadContext dependencies, bool allowContextSharing = true)
        {
            if (_instancing == DependencyInstancing.PerService && _shared != null) return _shared;
            var instance = _injectConstructor.CreateInstance(dependencies, allowContextSharing);
            foreach (var member in _injectMembers)
                if (member.TryGetValue(dependencies, out var value, allowContextSharing)) ((DependencyMap)member).SetMethod?.Invoke(instance, value);
            _setup?.Invoke(instance);
            if (_instancing == DependencyInstancing.PerService) _shared = instance;
            return instance;
        }

        public TInstance InjectInstance<TInstance>(IDependencyLoadContext dependencies, bool allowContextSharing = true) => (TInstance)InjectInstance(dependencies, allowContextSharing);
    }
}

namespace Foundation.Discovery
{
    public partial class DependencyConstructor
    {
        // Files a public constructor: parameterless, all-default or with required dependencies (longest first).
        void MapConstructor(ConstructorInfo constructor)
        {
            var locators = Locators(constructor);
            if (locators.Length == 0) _parameterless = () => constructor.Invoke(null);
            else if (locators.All(l => l.HasDefaultValue)) _fullDefault ??= locators;
            else { _hasRequired.Add(locators); _hasRequired.Sort((a, b) => b.Length - a.Length); }
        }
    }
}

namespace Foundation.Discovery
{
    public static class Resources { }
}

namespace Foundation.Serialization
{
    public enum Location { Inherit }
    public enum Locality { Any, Instance }
    public enum PersistenceMethod { Strong }

    // The address a component was provided from.
    public class DataAddress
    {
        public DataAddress(Location location, Locality locality, PersistenceMethod persistence, object key) => Key = key;

        public object Key { get; }
    }
}

namespace Foundation.Discovery
{
    // Discovery components are plain data: they report no pending change and copy member-wise.
    public abstract partial class ServiceComponentBase
    {
        public ComponentUpdate HasChanged() => ComponentUpdate.None;
    }

    public partial class Service { public IService Copy() => (IService)MemberwiseClone(); }

    public partial class ServiceHost
    {
        Foundation.Serialization.DataAddress m_Origin;

        public IServiceHost Copy() => (IServiceHost)MemberwiseClone();
    }

    public partial class ServiceEndpoint { public IServiceEndpoint Copy() => (IServiceEndpoint)MemberwiseClone(); }

    public partial class ReplicationPolicy
    {
        public IEnumerable<IReplicationScope> ListScopes() => Scopes ?? Enumerable.Empty<IReplicationScope>();
        public IReplicationPolicy Copy() => (IReplicationPolicy)MemberwiseClone();
    }

    public partial class ReplicationScope
    {
        public IEnumerable<IServiceEndpoint> ListEndpoints() => Endpoints ?? Enumerable.Empty<IServiceEndpoint>();
        public IReplicationScope Copy() => (IReplicationScope)MemberwiseClone();
    }

    public partial class DynamicReplicationScope
    {
        public IEnumerable<IServiceEndpoint> ListEndpoints() => Endpoints?.Invoke() ?? Enumerable.Empty<IServiceEndpoint>();
        public IReplicationScope Copy() => (IReplicationScope)MemberwiseClone();
    }

    public partial class ServiceConfiguration
    {
        public bool TryGetShared<T>(out T config)
        {
            var found = _configs != null && _configs.TryGetValue(typeof(T), out var value);
            config = found ? (T)_configs[typeof(T)] : default;
            return found;
        }

        public IServiceConfiguration Copy() => (IServiceConfiguration)MemberwiseClone();
    }

    public partial class ServiceEndpointManager
    {
        public ComponentUpdate HasChanged() => _endpoint?.HasChanged() ?? ComponentUpdate.Missing;

        public Task<IServiceEndpointManager> GetChangesAsync() => Task.FromResult<IServiceEndpointManager>(this);

        // The type the endpoint's version depends on, loaded from its package.
        public Task<IDependencyType> LoadPackagesAsync(Foundation.Packaging.IPackageLoadContext context) => _endpoint.Version.Dependency.LoadPackagesAsync(context, SetupInstance);

        public Task<IDependencyType> LoadPackagesAsync(Foundation.Packaging.IServicePackageManager packages, Foundation.Packaging.IAssemblyLoadContext context) => _endpoint.Version.Dependency.LoadPackagesAsync(packages, context, SetupInstance);
    }

    public partial class ServiceHostManagerCollection
    {
        public ComponentUpdate HasChanged() => _host?.HasChanged() ?? ComponentUpdate.Missing;

        public Task<IServiceHostManager> GetChangesAsync() => Task.FromResult<IServiceHostManager>(this);

        public Task<IServiceEndpointManager> GetEndpointAsync(string service, string version = null) => _discovery.GetHostEndpointAsync(_uri, service, version);

        public Task<IServiceEndpointManager> GetDefaultDivisionAsync(string service) => _discovery.GetDefaultDivisionAsync(service, _uri);

        public Task<IServiceEndpointManager> GetDivisionAsync(string service, int division) => _discovery.GetDivisionAsync(service, division);
    }

    public partial class ServiceDependency
    {
        public Task<IDependencyType> LoadPackagesAsync(Foundation.Packaging.IPackageLoadContext context, Action<object> setup = null) => Load(context, setup);

        public Task<IDependencyType> LoadPackagesAsync(Foundation.Packaging.IServicePackageManager packages, Foundation.Packaging.IAssemblyLoadContext context, Action<object> setup = null) => LoadNamedType(packages, context, setup);

        public IServiceDependency Copy() => (IServiceDependency)MemberwiseClone();
    }
}

namespace Foundation.Discovery
{
    using Foundation.Packaging;

    public partial class DiscoveryLoadContext
    {
        public IDependencyType LoadPackages(string service, string version = null) => LoadPackagesAsync(service, version).GetAwaiter().GetResult();

        public Task<IDependencyType> LoadPackagesAsync(string service, string version = null) => Provide(service, version ?? string.Empty);
    }

    internal partial class DiscoveryLoadContextEntry
    {
        // Keeps the endpoint and loads the type its version depends on.
        internal async Task<IDependencyType> Update(IPackageLoadContext packages, IServiceEndpointManager endpoint)
        {
            Endpoint = endpoint ?? throw new InvalidOperationException("The service has no endpoint.");
            return Loader = await endpoint.LoadPackagesAsync(packages);
        }
    }

    // The discovery's fluent lookup: Client.Service(name).Version(version).EndpointManager().
    public sealed class ServiceDiscoveryClient
    {
        readonly IServiceDiscovery _discovery;
        readonly string _service, _version;

        internal ServiceDiscoveryClient(IServiceDiscovery discovery, string service = null, string version = null) { _discovery = discovery; _service = service; _version = version; }

        public ServiceDiscoveryClient Service(string name) => new ServiceDiscoveryClient(_discovery, name, _version);

        public ServiceDiscoveryClient Version(string version) => new ServiceDiscoveryClient(_discovery, _service, string.IsNullOrEmpty(version) ? null : version);

        public Task<IServiceEndpointManager> EndpointManager() => _discovery.GetEndpointAsync(_service, _version);
    }

    public static class ServiceDiscoveryClientExtensions
    {
        extension(IServiceDiscovery discovery)
        {
            public ServiceDiscoveryClient Client => new ServiceDiscoveryClient(discovery);
        }
    }
}

namespace Foundation.Discovery
{
    // The sources are asked in order; the first that has the dependency gives it.
    public partial class DependencySourceCollection
    {
        public bool IsAvailable<T>() => IsAvailable(typeof(T));
        public bool IsAvailable<T>(string index, bool failover) => IsAvailable(typeof(T), index, failover);
        public bool IsAvailable(Type dependency) => this.Any(s => s.IsAvailable(dependency));
        public bool IsAvailable(Type dependency, string index, bool failover) => this.Any(s => s.IsAvailable(dependency, index, failover));

        public bool TryGet<T>(out T value) => DependencyValues.Typed(TryGet(typeof(T), out var raw), raw, out value);

        public bool TryGet<T>(string index, bool failover, out T value) => DependencyValues.Typed(TryGet(typeof(T), index, failover, out var raw), raw, out value);

        public bool TryGet(Type dependency, out object value)
        {
            foreach (var source in this) if (source.TryGet(dependency, out value)) return true;
            value = null;
            return false;
        }

        public bool TryGet(Type dependency, string index, bool failover, out object value)
        {
            foreach (var source in this) if (source.TryGet(dependency, index, failover, out value)) return true;
            value = null;
            return false;
        }
    }
}
