namespace Foundation.Documentation
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Foundation.Serialization;

    /// <summary>
    /// Defines an interface for a collection of document attributes.
    /// </summary>
    [DataObject( "attributes" )]
    public interface IDocumentAttributeCollection : IDictionary<string, object>
    {
        /// <summary>
        /// Returns an attribute value.
        /// </summary>
        /// <param name="name">The name of the attribute to return.</param>
        /// <returns>The requested attribute value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object Get(string name);

        /// <summary>
        /// Sets an attribute value.
        /// </summary>
        /// <param name="name">The name of the attribute being set.</param>
        /// <param name="value">The value being set for the attribute.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Set(string name, object value);
    }
}
