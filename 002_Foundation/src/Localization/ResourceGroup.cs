using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Runtime.CompilerServices;

namespace Foundation.Localization
{
    public class ResourceGroup : IResourceGroup
    {
        #region Fields

        Dictionary<string, Resource> _resources;
        private const int WaitTimeout = 1000;

        #endregion

        #region Instance Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        { _resources.Clear(); }

        public string this[ string name, string culture ]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(name, culture, value); }
        }

        #endregion

        #region Utility Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(string name, string culture, string value)
            { }

        #endregion

        #region IResourceGroup Members
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadFrom(string file, bool preserveExisting)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadFrom(string file, string culture, bool preserveExisting)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadFrom(IXPathNavigable resources, string culture, bool preserveExisting)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void AppendResource(XPathNavigator node, string defaultCulture)
        { }

        #endregion
    }
}
