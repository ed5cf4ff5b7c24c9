namespace Foundation.Localization
{
    using Foundation.Serialization;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for a culture resource catalog.
    /// </summary>
    [DataObject( "resources", DefaultType = typeof( DirectoryBasedResourceCatalog ) )]
    public interface IResourceCatalog
    {
        /// <summary>
        /// Returns the resource group which has the corresponding <paramref name="name"/>.
        /// </summary>
        /// <param name="name">The name of the catalog.</param>
        IResourceGroup this[string name] { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns the localized resource value which corresponds with the provided parameters.
        /// </summary>
        /// <param name="name">The group name to obtain the resource from.</param>
        /// <param name="resource">The resource name.</param>
        /// <param name="culture">The culture for the resource value to return.</param>
        string this[string name, string resource, string culture] { [MethodImpl( MethodImplOptions.NoInlining )] get; }


        /// <summary>
        /// Returns the resource group which has the corresponding <paramref name="name"/>.
        /// </summary>
        /// <param name="name">The name of the catalog.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IResourceGroup Get(string name);

        /// <summary>
        /// Returns the localized resource value which corresponds with the provided parameters.
        /// </summary>
        /// <param name="name">The group name to obtain the resource from.</param>
        /// <param name="resource">The resource name.</param>
        /// <param name="culture">The culture for the resource value to return.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        string Get(string name, string resource, string culture);
    }
}
