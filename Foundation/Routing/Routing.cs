// Stand-ins for the routing model's missing members and helpers (partials of the first commit's classes).
using Foundation.Diagnostics;
using Foundation.Discovery;
using Foundation.Packaging;
using Foundation.Routing.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Foundation.Routing
{
    public enum RouteResponseOutcome { None, Completed, NotFound, Faulted }

    public enum HealthState { None = 0, Locked = 1 }

    public class RouteEntry : RouteEntryDefinition
    {
        public RouteEntry(string uri) => Uri = uri;
    }

    public partial class RouteEntryCollection
    {
        public RouteEntryCollection(params IRouteEntryDefinition[] entries) : base(entries) { }
    }

    internal static class RoutingHealth
    {
        private static readonly ConditionalWeakTable<HealthMonitor, StrongBox<HealthState>> _states = new ConditionalWeakTable<HealthMonitor, StrongBox<HealthState>>();

        extension(IHaveHealthMonitor source)
        {
            public HealthMonitor Monitor => source.GetHealthMonitor();
        }

        extension(HealthMonitor monitor)
        {
            public HealthState State => _states.TryGetValue(monitor, out var box) ? box.Value : HealthState.None;
            public void Enter() => _states.GetOrCreateValue(monitor).Value |= HealthState.Locked;
        }

        internal static void AddOrReplace<T>(this List<T> list, T item)
        {
            var index = list.IndexOf(item);
            if (index < 0) list.Add(item); else list[index] = item;
        }
    }

    internal sealed class TaskCompletedNotification : IAsyncResult
    {
        public TaskCompletedNotification(Task task, AsyncCallback callback, object state)
        {
            Task = task;
            AsyncState = state;
            if (callback != null) task.ContinueWith(_ => callback(this));
        }
        public Task Task { get; }
        public object AsyncState { get; }
        public WaitHandle AsyncWaitHandle => ((IAsyncResult)Task).AsyncWaitHandle;
        public bool CompletedSynchronously => false;
        public bool IsCompleted => Task.IsCompleted;
    }

    internal static class ParadigmLoadContext
    {
        private static readonly AsyncLocal<IPackageLoadContext> _packages = new AsyncLocal<IPackageLoadContext>();
        private static readonly AsyncLocal<IDiscoveryLoadContext> _discovery = new AsyncLocal<IDiscoveryLoadContext>();
        private static readonly AsyncLocal<IDependencyLoadContext> _dependencies = new AsyncLocal<IDependencyLoadContext>();
        public static IPackageLoadContext ApplicationPackages { get => _packages.Value; set => _packages.Value = value; }
        public static IDiscoveryLoadContext ApplicationDiscovery { get => _discovery.Value; set => _discovery.Value = value; }
        public static IDependencyLoadContext ApplicationDependencies { get => _dependencies.Value; set => _dependencies.Value = value; }
    }

    public partial class RouteUri
    {
        public RouteUri(string uri)
        {
            if (uri == null || uri == "*") return;
            if (System.Uri.TryCreate(uri, UriKind.Absolute, out var absolute) && absolute.Host.Length > 0)
            {
                _scheme = absolute.Scheme;
                _host = absolute.Host == "*" ? null : absolute.Host;
                _port = absolute.IsDefaultPort ? (int?)null : absolute.Port;
                _path = absolute.AbsolutePath;
            }
            else _path = uri;
        }

        public RouteUri(string scheme, string host, int? port, string path)
        {
            _scheme = scheme;
            _host = host;
            _port = port;
            _path = path;
        }
    }

    public partial class RouteUriCollection
    {
        public void ForEach(Action<IRouteUri> action)
        {
            foreach (var uri in this.ToList()) action(uri);
        }

        public virtual void RegisterTo(RouteUriCollection hosts, IRouteRegistration registration)
        {
            if (hosts != null) this.ForEach(hosts.Add);
            if (registration?.Hosts != null && !ReferenceEquals(registration.Hosts, this)) this.ForEach(registration.Hosts.Add);
        }
    }

    public partial class RouteBehaviorUri
    {
        internal RouteBehaviorUri(string path, string verb, int? priority)
        {
            Path = path;
            Verb = verb;
            Priority = priority;
        }
    }

    public partial class RouteControllerScope
    {
        public RouteEntryCollection ReadSchemes { get; set; }
        public RouteEntryCollection SaveSchemes { get; set; }
        public RouteEntryCollection SearchSchemes { get; set; }
        public RouteEntryCollection UnlockSchemes { get; set; }
        public RouteEntryCollection UpdateSchemes { get; set; }
    }

    public partial class RouteDiscovery
    {
        private RouteUriCollection _ResolveRouteHost(IRouteRegistration registration) => this.Hosts ?? registration.Hosts;
    }

    public partial class RouteDiscoveryScope
    {
        private IPackageLoadContext _ResolvePackageLoadContext() => ParadigmLoadContext.ApplicationPackages;
        private IDependencySource _ResolveEnvironmentDependencies(IRouteRegistration registration) => registration.Environment == null ? null : new RouteEnvironmentDependencies(registration.Environment);
        private IDiscoveryLoadContext _ResolveDiscoveryLoadContext(IPackageLoadContext packages, IDependencySource dependencies) => ParadigmLoadContext.ApplicationDiscovery;
    }

    public static class RouteRegistrationExtensions
    {
        // the scheme pairs (scope, intersecting scope) of RouteAssembly are not used: the attributes' own schemes apply
        public static void RegisterRoutesFor(this IRouteRegistration registration, Type type, params (RouteEntryCollection, RouteEntryCollection)[] schemes)
            => AttributeRouteRegistration.Default.RegisterRoutes(registration, type);
    }

    public partial class RouteBehavior
    {
        public HealthMonitor GetHealthMonitor() => _monitor;
    }

    public partial class RouteController
    {
        public HealthMonitor GetHealthMonitor() => _monitor;
    }

    internal class NotFoundRouteBehavior : RouteBehavior
    {
        internal static readonly NotFoundRouteBehavior Default = new NotFoundRouteBehavior { Name = "not_found" };
    }

    public partial class RequestContent
    {
        public Task LoadAsync() => Load(GetContentWriter());
        public IRequestContentWriter GetContentWriter() => new RequestContentWriter(this, this);
    }

    public partial class RequestContentWriter
    {
        public IRequestContent GetRequestContent() => _content;

        private static void ThrowOnLoaded() => throw new InvalidOperationException("The request content has already been loaded.");

        public bool Remove(string path, int pathStart = 0) => _properties._dictionary != null && _properties._dictionary.Remove(path.Substring(pathStart));

        public bool RemoveAt(string path, int removeIndex, int pathStart = 0)
        {
            if (!(_properties[path, pathStart] is IList<object> list) || removeIndex >= list.Count) return false;
            list.RemoveAt(removeIndex);
            return true;
        }
    }

    public partial class RouteProcessorDependencies
    {
        private IDependencySource Outer => _context?.Environment?.Dependencies;
        public bool Remove(Type dependency) => _locals.Remove(dependency);
        public bool Remove<TDependency>() => _locals.Remove<TDependency>();
        public bool RemoveIndexed(Type dependency) => _locals.RemoveIndexed(dependency);
        public bool RemoveIndexed<TDependency>() => _locals.RemoveIndexed<TDependency>();
        public bool IsAvailable<T>() => IsAvailable(typeof(T));
        public bool IsAvailable<T>(string index, bool failover) => IsAvailable(typeof(T), index, failover);
        public bool IsAvailable(Type dependency) => _locals.IsAvailable(dependency) || (Outer?.IsAvailable(dependency) ?? false);
        public bool IsAvailable(Type dependency, string index, bool failover) => TryGet(dependency, index, failover, out _);
        public bool TryGet<T>(out T value) { var found = TryGet(typeof(T), out var raw); value = found ? (T)raw : default; return found; }
        public bool TryGet<T>(string index, bool failover, out T value) { var found = TryGet(typeof(T), index, failover, out var raw); value = found ? (T)raw : default; return found; }
        public bool TryGet(Type dependency, out object value) { value = null; return _locals.TryGet(dependency, out value) || (Outer != null && Outer.TryGet(dependency, out value)); }
        public bool TryGet(Type dependency, string index, bool failover, out object value) { value = null; return _locals.TryGet(dependency, index, failover, out value) || (Outer != null && Outer.TryGet(dependency, index, failover, out value)); }
    }

    public partial class RouteEnvironmentDependencies
    {
        private IEnumerable<object> Services => new object[] { _environment, _environment.Configuration, _environment.Routes, _environment.Packages, _environment.Discovery, _environment.Serialization, _environment.Documentation, _environment.Resources, _environment.Events };
        public bool IsAvailable<T>() => IsAvailable(typeof(T));
        public bool IsAvailable<T>(string index, bool failover) => IsAvailable(typeof(T));
        public bool IsAvailable(Type dependency) => TryGet(dependency, out _);
        public bool IsAvailable(Type dependency, string index, bool failover) => TryGet(dependency, out _);
        public bool TryGet<T>(out T value) { var found = TryGet(typeof(T), out var raw); value = found ? (T)raw : default; return found; }
        public bool TryGet<T>(string index, bool failover, out T value) => TryGet(out value);
        public bool TryGet(Type dependency, string index, bool failover, out object value) => TryGet(dependency, out value);
        public bool TryGet(Type dependency, out object value)
        {
            value = Services.FirstOrDefault(x => x != null && dependency.IsInstanceOfType(x));
            return value != null;
        }
    }
}

namespace Foundation.Routing.Events
{
    public partial class RouteEvents
    {
        public Task OnFinalize(IRouteProcessorContext context) => Task.CompletedTask;
    }
}
