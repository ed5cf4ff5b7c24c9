namespace Foundation.Localization
{
    using Foundation.Serialization;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for a multi-cultural resource group.
    /// </summary>
    [DataObject( "catalog", DefaultType = typeof( ResourceGroup ) )]
    public interface IResourceGroup
    {
        /// <summary>
        /// Returns the resource value corresponding with the provided key and culture.
        /// </summary>
        /// <param name="name">The name of the resource value to return.</param>
        /// <param name="culture">The culture of the resource value to return.</param>
        string this[string name, string culture] { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns the named resource value.
        /// </summary>
        /// <param name="name">The name of the resource value to return the value of.</param>
        /// <param name="culture">The culture for the resource value.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        string GetValue(string name, string culture);
    }
}
