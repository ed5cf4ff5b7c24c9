namespace Foundation.Documentation
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for an object-based model documentation.
    /// </summary>
    public interface IDocumentationProvider
    {
        /// <summary>
        /// Retrieves documentation about the target member from the underlying model.
        /// </summary>
        /// <param name="member">The member for which documentation is needed.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IDocumentSectionCollection GetDocumentation( MemberInfo member );

        /// <summary>
        /// Retrieves documentation about a particular enum value on a provided Type. If no documentation was
        /// found for the enum parameter, null will be returned.
        /// </summary>
        /// <param name="type">The CLR type containing the target enum parameter.</param>
        /// <param name="name">The name of the enum value to get the documentation for.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IDocumentSectionCollection GetEnumDocumentation( Type type, string name );
    }
}
