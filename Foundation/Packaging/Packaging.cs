// Stand-in: the members of the package managers and load contexts that the first commit calls but does not write.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Foundation.Packaging
{
    public partial class UnknownServicePackageManager
    {
        public ILockRemovalToken Lock() => new LockRemovalManager().CreateToken();

        public IServicePackage LoadPackage(IAssemblyLoadContext context, string name, string version = null) => throw new InvalidOperationException($"The package '{name}' is unknown.");

        public Task<IServicePackage> LoadPackageAsync(IAssemblyLoadContext context, string name, string version = null) => Task.FromResult(this.LoadPackage(context, name, version));

        public bool TryLoadPackage(IAssemblyLoadContext context, string name, out IServicePackage package) => this.TryLoadPackage(context, name, null, out package);

        public bool TryLoadPackage(IAssemblyLoadContext context, string name, string version, out IServicePackage package)
        {
            package = null;
            return false;
        }

        public Task<Try<IServicePackage>> TryLoadPackageAsync(IAssemblyLoadContext context, string name, string version = null) => Task.FromResult(Try<IServicePackage>.Failed);

        public IEnumerable<Type> GetTypes(IAssemblyLoadContext context, string typeName, string package = null, string version = null) => Enumerable.Empty<Type>();
    }
}

namespace Foundation.Net.Http { }

namespace Foundation.Configuration
{
    public static class Configurations { }
}

namespace Foundation
{
    public class TryAttempt
    {
        public Exception Failure { get; set; }
    }

    public partial class Try<TResult>
    {
        Exception _failure;

        public bool IsSuccess => Success;

        public IEnumerable<TryAttempt> Attempts => new[] { new TryAttempt { Failure = _failure } };

        public static implicit operator Try<TResult>(Exception failure) => new Try<TResult>(false) { _failure = failure };
    }
}

namespace Foundation.Packaging
{
    using System.Collections.Concurrent;
    using System.Reflection;
    using Foundation.Configuration;
    using Foundation.Discovery;

    // A package named by its assembly name, loaded through the load context's assembly resolution.
    public class Package : AssemblyNameLoader
    {
        public Package(AssemblyName name) : base(name) { }
    }

    public partial class AssemblyNameLoader
    {
        public IReadOnlyList<Assembly> LoadAssemblies(IAssemblyLoadContext context) =>
            new[] { (_loaded ??= new ConcurrentDictionary<IAssemblyLoadContext, Assembly>()).GetOrAdd(context, c => c.LoadFromAssemblyName(_name)) };
    }

    public partial class FileBasePackageLoader
    {
        public IReadOnlyList<Assembly> LoadAssemblies(IAssemblyLoadContext context) =>
            new[] { (_loaded ??= new ConcurrentDictionary<IAssemblyLoadContext, Assembly>()).GetOrAdd(context, c => c.LoadFromAssemblyPath(System.IO.Path.GetFullPath(Path))) };
    }

    public partial class StandardAssemblyLoadContext
    {
        public Assembly LoadFromAssemblyName(AssemblyName assemblyName) => _context.LoadFromAssemblyName(assemblyName);

        public Assembly LoadFromAssemblyPath(string assemblyPath) => _context.LoadFromAssemblyPath(assemblyPath);
    }

    public partial class StandardAssemblyLoadContextDiscovery
    {
        public IAssemblyLoadContext GetLoadContext(Assembly assembly) => new StandardAssemblyLoadContext(System.Runtime.Loader.AssemblyLoadContext.GetLoadContext(assembly));
    }

    internal partial class ServicePackageVersionManager
    {
        // The named version, else the default one, else the highest.
        public IPackageAssemblyLoader Find(string version)
        {
            if (_versions == null) return null;
            if (version != null) return _versions.TryGetValue(version, out var loader) ? loader : null;
            return _default ?? _versions.OrderByDescending(v => Version.TryParse(v.Key, out var parsed) ? parsed : new Version()).Select(v => v.Value).FirstOrDefault();
        }
    }

    public partial class ServicePackage
    {
        public IEnumerable<Assembly> ListIncludedAssemblies() => _loader.LoadAssemblies(_context);

        public bool TryGetType(string typeName, out IDependencyType result, Action<object> setup = null)
        {
            var type = ListIncludedAssemblies().Select(a => a.GetType(typeName, false)).FirstOrDefault(t => t != null);
            result = type == null ? null : new DependencyType(type, setup);
            return result != null;
        }

        public IDependencyType GetType(string typeName, Action<object> setup = null) =>
            TryGetType(typeName, out var result, setup) ? result : throw new TypeLoadException($"The package '{_name}' has no type '{typeName}'.");
    }

    public partial class ServicePackageSource
    {
        public void Add(IPackageAssemblyLoader loader) => Add(loader, null, null);

        public ILockRemovalToken Lock() => new LockRemovalManager().CreateToken();

        public bool TryLoadPackage(IAssemblyLoadContext context, string name, string version, out IServicePackage package)
        {
            package = null;
            if (name == null || _packages == null || !_packages.TryGetValue(name, out var versions)) return false;
            var loader = versions.Find(version);
            if (loader == null) return false;
            package = new ServicePackage(context ?? _loadContext, loader) { Name = name, Version = version ?? loader.Name?.Version?.ToString() };
            return true;
        }

        public bool TryLoadPackage(IAssemblyLoadContext context, string name, out IServicePackage package) => TryLoadPackage(context, name, null, out package);

        public IServicePackage LoadPackage(IAssemblyLoadContext context, string name, string version = null) =>
            TryLoadPackage(context, name, version, out var package) ? package : throw new InvalidOperationException($"The package '{name}' {version} is unknown.");

        public Task<IServicePackage> LoadPackageAsync(IAssemblyLoadContext context, string name, string version = null) => Task.FromResult(LoadPackage(context, name, version));

        public Task<Try<IServicePackage>> TryLoadPackageAsync(IAssemblyLoadContext context, string name, string version = null) => FindOrDefault(context, name, version);

        public Task<IServicePackage> Find(IAssemblyLoadContext context, string name, string version) => LoadPackageAsync(context, name, version);

        public Task<Try<IServicePackage>> FindOrDefault(IAssemblyLoadContext context, string name, string version)
        {
            try { return Task.FromResult<Try<IServicePackage>>(new Try<IServicePackage>(LoadPackage(context, name, version))); }
            catch (Exception e) { return Task.FromResult<Try<IServicePackage>>(e); }
        }

        // The types of that name in the named package, or in every package when none is named.
        public IEnumerable<Type> GetTypes(IAssemblyLoadContext context, string typeName, string package = null, string version = null)
        {
            var names = package != null ? new[] { package } : (_packages?.Keys.ToArray() ?? new string[0]);
            foreach (var name in names)
                if (TryLoadPackage(context, name, version, out var found) && found.TryGetType(typeName, out var type))
                    yield return type.Type;
        }
    }

    public partial class FileBasedPackageManager
    {
        public FileBasedPackageManager()
        {
            _packages = new ServicePackageSource();
            _loader = new FileBasedPackageCollection(_packages);
        }

        ServicePackageSource Source
        {
            get
            {
                _loader?.ForPackageManager(_packages);
                return _packages;
            }
        }

        public ILockRemovalToken Lock() => Source.Lock();
        public IServicePackage LoadPackage(IAssemblyLoadContext context, string name, string version = null) => Source.LoadPackage(context, name, version);
        public Task<IServicePackage> LoadPackageAsync(IAssemblyLoadContext context, string name, string version = null) => Source.LoadPackageAsync(context, name, version);
        public bool TryLoadPackage(IAssemblyLoadContext context, string name, out IServicePackage package) => Source.TryLoadPackage(context, name, out package);
        public bool TryLoadPackage(IAssemblyLoadContext context, string name, string version, out IServicePackage package) => Source.TryLoadPackage(context, name, version, out package);
        public Task<Try<IServicePackage>> TryLoadPackageAsync(IAssemblyLoadContext context, string name, string version = null) => FindOrDefault(context, name, version);
        public IEnumerable<Type> GetTypes(IAssemblyLoadContext context, string typeName, string package = null, string version = null) => Source.GetTypes(context, typeName, package, version);
    }

    public partial class AssemblyNamePackageManager
    {
        ServicePackageSource Source => _packages ??= new ServicePackageSource();

        public ILockRemovalToken Lock() => Source.Lock();
        public IServicePackage LoadPackage(IAssemblyLoadContext context, string name, string version = null) => Source.LoadPackage(context, name, version);
        public Task<IServicePackage> LoadPackageAsync(IAssemblyLoadContext context, string name, string version = null) => Source.LoadPackageAsync(context, name, version);
        public bool TryLoadPackage(IAssemblyLoadContext context, string name, out IServicePackage package) => Source.TryLoadPackage(context, name, out package);
        public bool TryLoadPackage(IAssemblyLoadContext context, string name, string version, out IServicePackage package) => Source.TryLoadPackage(context, name, version, out package);
        public Task<Try<IServicePackage>> TryLoadPackageAsync(IAssemblyLoadContext context, string name, string version = null) => Source.TryLoadPackageAsync(context, name, version);
        public IEnumerable<Type> GetTypes(IAssemblyLoadContext context, string typeName, string package = null, string version = null) => Source.GetTypes(context, typeName, package, version);
    }

    public partial class PackageLoadContext
    {
        public IServicePackage LoadPackage(string name, string version = null) => _packages.LoadPackage(_loadContext, name, version);
        public Task<IServicePackage> LoadPackageAsync(string name, string version = null) => _packages.LoadPackageAsync(_loadContext, name, version);
        public bool TryLoadPackage(string name, out IServicePackage package) => _packages.TryLoadPackage(_loadContext, name, out package);
        public bool TryLoadPackage(string name, string version, out IServicePackage package) => _packages.TryLoadPackage(_loadContext, name, version, out package);
        public Task<Try<IServicePackage>> TryLoadPackageAsync(string name, string version = null) => _packages.TryLoadPackageAsync(_loadContext, name, version);
        public IEnumerable<Type> GetTypes(string typeName, string package = null, string version = null) => _packages.GetTypes(_loadContext, typeName, package, version);
    }
}

namespace Foundation.Packaging
{
    using Foundation.Discovery;

    // A type of a loaded package, given as a dependency type.
    public class PackageDependencyType : DependencyType
    {
        public PackageDependencyType(IServicePackage package, string typeName, Action<object> setup) : base(package.GetType(typeName, setup).Type, setup) { }
    }

    // Package lookups by name, then version: context.Versions[name][version].Acquire(), (await packages.Acquire(name, context))[version].
    public sealed class PackageVersions
    {
        readonly Func<string, string, Task<IServicePackage>> _load;
        internal PackageVersions(Func<string, string, Task<IServicePackage>> load) => _load = load;
        public PackageVersionChoice this[string name] => new PackageVersionChoice(version => _load(name, version));
    }

    public sealed class PackageVersionChoice
    {
        readonly Func<string, Task<IServicePackage>> _load;
        internal PackageVersionChoice(Func<string, Task<IServicePackage>> load) => _load = load;
        public PackageAcquisition this[string version] => new PackageAcquisition(() => _load(version));
    }

    public sealed class PackageAcquisition
    {
        readonly Func<Task<IServicePackage>> _load;
        internal PackageAcquisition(Func<Task<IServicePackage>> load) => _load = load;
        public Task<IServicePackage> Acquire() => _load();
    }

    public sealed class PackageVersionsOf
    {
        readonly Func<string, IServicePackage> _load;
        internal PackageVersionsOf(Func<string, IServicePackage> load) => _load = load;
        public IServicePackage this[string version] => _load(version);
    }

    public static class PackageLookupExtensions
    {
        extension(IPackageLoadContext context)
        {
            public PackageVersions Versions => new PackageVersions(context.LoadPackageAsync);
        }

        public static Task<PackageVersionsOf> Acquire(this IServicePackageManager packages, string name, IAssemblyLoadContext context) =>
            Task.FromResult(new PackageVersionsOf(version => packages.LoadPackage(context, name, version)));
    }
}

namespace Foundation.Packaging
{
    // A group of package managers: a package is loaded from the first one that has it.
    public partial class ServicePackageManager
    {
        List<IServicePackageManager> storage => new List<IServicePackageManager>(this);

        object locker => this;

        public ILockRemovalToken Lock()
        {
            LockEntries();
            return new LockRemovalManager().CreateToken();
        }

        public bool TryLoadPackage(IAssemblyLoadContext context, string name, string version, out IServicePackage package)
        {
            foreach (var manager in storage) if (manager.TryLoadPackage(context ?? _loadContext, name, version, out package)) return true;
            package = null;
            return false;
        }

        public bool TryLoadPackage(IAssemblyLoadContext context, string name, out IServicePackage package) => TryLoadPackage(context, name, null, out package);

        public IServicePackage LoadPackage(IAssemblyLoadContext context, string name, string version = null) =>
            TryLoadPackage(context, name, version, out var package) ? package : throw new InvalidOperationException($"The package '{name}' {version} is unknown.");

        public Task<IServicePackage> LoadPackageAsync(IAssemblyLoadContext context, string name, string version = null) => Task.FromResult(LoadPackage(context, name, version));

        public Task<Try<IServicePackage>> TryLoadPackageAsync(IAssemblyLoadContext context, string name, string version = null) =>
            Task.FromResult(TryLoadPackage(context, name, version, out var package) ? new Try<IServicePackage>(package) : Try<IServicePackage>.Failed);

        public IEnumerable<Type> GetTypes(IAssemblyLoadContext context, string typeName, string package = null, string version = null) =>
            storage.SelectMany(m => m.GetTypes(context ?? _loadContext, typeName, package, version));
    }
}
