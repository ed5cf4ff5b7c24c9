/*
 * Stores localized strings by resource name and culture. The strings come from XML documents whose
 * /root/data elements carry a name attribute and a value child. Loading from a file path takes the
 * culture either from the file name or from the caller, then parses the file. The parsed entries
 * are merged into the stored ones or replace them, depending on preserveExisting.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Runtime.CompilerServices;

namespace Foundation.Localization
{
    public partial class ResourceGroup : IResourceGroup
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
            get { return GetValue(name, culture); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(name, culture, value); }
        }

        #endregion

        #region Utility Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(string name, string culture, string value)
            { (_resources.TryGetValue(name, out var resource) ? resource : _resources[name] = new Resource())[culture ?? ""] = value; }

        #endregion

        #region IResourceGroup Members
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadFrom(string file, bool preserveExisting)
        { LoadFrom(file, System.IO.Path.GetExtension(System.IO.Path.GetFileNameWithoutExtension(file)).TrimStart('.'), preserveExisting); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadFrom(string file, string culture, bool preserveExisting)
        { LoadFrom(new XPathDocument(file), culture, preserveExisting); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadFrom(IXPathNavigable resources, string culture, bool preserveExisting)
        {
            // Without preserveExisting, every stored resource is dropped first, so the document
            // replaces the group's content.
            if (!preserveExisting) Clear();
            foreach (XPathNavigator node in resources.CreateNavigator().Select("/root/data")) AppendResource(node, culture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void AppendResource(XPathNavigator node, string defaultCulture)
        { SetValue(node.GetAttribute("name", ""), defaultCulture, node.SelectSingleNode("value")?.Value); }

        #endregion
    }
}
