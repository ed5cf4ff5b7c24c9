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
        protected virtual void LoadResources(ResourceGroup resources, string name) { }
    }
}
