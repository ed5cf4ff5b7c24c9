/*
 * Finds resource files for a named group under a root directory and its configured subdirectories,
 * and loads them into a ResourceGroup. The indexers expose a group by name, or a single string by
 * group, resource and culture.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

using Foundation.Serialization;
using Foundation.Http;

namespace Foundation.Localization
{
    [DataObject]
    public partial class DirectoryBasedResourceCatalog : IResourceCatalog
    {
        Dictionary<string, ResourceGroup> _groups;
        private const int WaitTimeout = 10000;

        #region Properties

        [DataProperty("root_directory")]
        public string RootDirectory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __rootDirectory = value ?? __rootDirectory; }
        }        
        string __rootDirectory;

        [DataProperty("directories")]
        public ResourceDirectoryCollection Directories
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __directories = value ?? __directories; }
        }
        ResourceDirectoryCollection __directories;
        
        public IResourceGroup this[ string name]
        {
            get { return ResourceGroup(name); }
        }

        public string this[string name, string resource, string culture]
        {
            get { return ResourceGroup(name)[resource, culture]; }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void LoadResources(ResourceGroup resources, string name)
        {
            // With no directories configured, a single default entry is used, so files directly
            // under the root directory are still scanned.
            foreach (var directory in __directories ?? new ResourceDirectoryCollection { new ResourceDirectory() })
            {
                // A null root or subdirectory becomes an empty string. If directory.Path is
                // rooted, Path.Combine drops the root directory.
                var path = System.IO.Path.Combine(__rootDirectory ?? "", directory.Path ?? "");
                if (!System.IO.Directory.Exists(path)) continue;
                // Files match the name followed by any extension; for the name Errors, both
                // Errors.resx and Errors.de.resx match. Without a configured culture, each file's
                // culture comes from its file name. Existing entries are preserved, so files
                // accumulate into one group, and later files overwrite matching name and culture
                // pairs.
                foreach (var file in System.IO.Directory.GetFiles(path, name + ".*", directory.SearchOptions ?? System.IO.SearchOption.TopDirectoryOnly))
                    if (directory.Culture == null) resources.LoadFrom(file, true); else resources.LoadFrom(file, directory.Culture, true);
            }
        }
    }
}
