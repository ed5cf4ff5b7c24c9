namespace Foundation.Documentation
{
    using System.Runtime.CompilerServices;

    using Foundation.Serialization;

    /// <summary>
    /// Defines an interface for a section of documentation.
    /// </summary>
    [DataObject( "section" )]
    public interface IDocumentSection
    {
        /// <summary>
        /// Returns the type of the documentation section.
        /// </summary>
        string Type { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns the documentation text.
        /// </summary>
        string Text { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        ///<summary>
        /// Returns a dictionary of attribute associated with the documentation section.
        /// </summary>
        IDocumentAttributeCollection Attributes { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns a collection of documentation sections which extend the documentation for an item.
        /// </summary>
        /// <remarks>
        /// Individual documenation providers can define a sections property used to store additional information
        /// about a documentation section item. For example, a <c>remarks</c> section can have a formal name
        /// and a friendly name. Other documentation providers can support different key names for friendlier forms.
        /// </remarks>
        IDocumentSectionCollection Sections { [MethodImpl( MethodImplOptions.NoInlining )] get; }
    }
}
