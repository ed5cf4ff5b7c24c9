using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Reflection;
using Foundation.Configuration;
using Foundation.Serialization;

namespace Foundation.Packaging
{
    [DataObject("package_source", TypeField="type")]
    public partial class ServicePackageSource : IServicePackageManager
    {
        private Dictionary<string, ServicePackageVersionManager> _packages;
        private IConfigurationManager _configuration;
        private IAssemblyLoadContext _loadContext;
        private LockRemovalManager _lockManager;
        private object _syncRoot;
        private IServicePackageManager _parent;

        public bool IsLocked { get; }
        public IConfigurationManager Configuration { get => _configuration; set => _configuration = value; }
        public IAssemblyLoadContext AssemblyContext { get => _loadContext; protected set => _loadContext = value; }


        public virtual void ManagedBy(IServicePackageManager parent)
        {
            _parent = parent;

            if (_loadContext != null)
            {
                parent.AssignDefaultContext(_loadContext);
            }
        }

        /// <summary>
        /// This has no same-instance guard. A ServicePackageManager parent stops the loop when it
        /// gets back the context it already holds.
        /// </summary>
        public virtual void AssignDefaultContext(IAssemblyLoadContext context)
        {
            _loadContext = context;

            if (_parent != null)
            {
                _parent.AssignDefaultContext(context);
            }
        }

        /// <summary>
        /// Uses the assembly that contains this class; AddEntry below uses the process entry
        /// assembly instead.
        /// </summary>
        public void AddCurrent(string name=null, string version=null, Nullable<bool> isDefault=default)
        {
            Add(Assembly.GetExecutingAssembly().GetName(), name: name, version: version, isDefault: isDefault);
        }

        public void AddEntry(string name=null, string version=null, Nullable<bool> isDefault=default)
        {
            Add(Assembly.GetEntryAssembly().GetName(), name: name, version: version, isDefault: isDefault);
        }

        public void Add(AssemblyName assembly, string name = null, string version = null, Nullable<bool> isDefault = default)
        {
            Add(new Package(assembly), name, version, isDefault);
        }

        public void Add(IPackageAssemblyLoader loader, string name, string version, Nullable<bool> isDefault = default)
        {
            if (_packages == null)
            {
                _packages = new Dictionary<string, ServicePackageVersionManager>();
            }

            if (loader != null)
            {
                // Explicit arguments win, and only missing ones are filled from the assembly name.
                // A loader without a name must be given a name, since a Dictionary key cannot be
                // null.
                if (loader.Name != null)
                {
                    name = name ?? loader.Name.Name;
                    version = version ?? loader.Name.Version.ToString();
                }
                if (_loadContext != null)
                {
                    loader.AssignDefaultContext(_loadContext);
                }
            }

            ServicePackageVersionManager ver;

            // The first loader for a name creates its version manager. A later add with the same
            // version replaces the earlier loader.
            if (_packages.TryGetValue(name, out ver) == false)
            {
                _packages[name] = ver = new ServicePackageVersionManager();
                
            }

            ver.Add(version, loader);
            // Only an explicit true makes the loader the default, so null or false leaves any
            // earlier default in place.
            if (isDefault == true)
            {
                ver.Default = loader;
            }
            
        }
    }
}
