// Stand-in: resource values per culture with parent-culture fallback ("fr-CA", then "fr", then the invariant ""), and the catalog's group lookup.
using System;
using System.Collections.Generic;

namespace Foundation.Http { }

namespace Foundation.Localization
{
    public class Resource : Dictionary<string, string>
    {
        public Resource() : base(StringComparer.OrdinalIgnoreCase) { }
    }

    public partial class ResourceGroup
    {
        public ResourceGroup() => _resources = new Dictionary<string, Resource>(StringComparer.OrdinalIgnoreCase);

        public string GetValue(string name, string culture)
        {
            if (!_resources.TryGetValue(name, out var resource)) return null;
            for (var c = culture ?? ""; ; c = c.Substring(0, Math.Max(0, c.LastIndexOf('-'))))
            {
                if (resource.TryGetValue(c, out var value)) return value;
                if (c.Length == 0) return null;
            }
        }
    }

    public partial class DirectoryBasedResourceCatalog
    {
        // A group is loaded from the catalog's directories the first time it is asked for.
        ResourceGroup ResourceGroup(string name)
        {
            lock (this)
            {
                if ((_groups ??= new Dictionary<string, ResourceGroup>(StringComparer.OrdinalIgnoreCase)).TryGetValue(name, out var group)) return group;
                LoadResources(group = new ResourceGroup(), name);
                return _groups[name] = group;
            }
        }

        public IResourceGroup Get(string name) => this[name];
        public string Get(string name, string resource, string culture) => this[name, resource, culture];
    }
}
