namespace Foundation.Routing
{
    using Foundation.Serialization;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    /// <summary>
    /// Defines an interface for a source of request content.
    /// </summary>
    /// <remarks>
    /// This interface assumes that the request content is already loaded into memory. 
    /// </remarks>
    public interface IRequestContentSource
    {
        /// <summary>
        /// Returns the name of the request content source.
        /// </summary>
        string Name { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns the content type of the request content source.
        /// </summary>
        string ContentType { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns the length of the request content source in bytes.
        /// </summary>
        long? ContentLength { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns a stream which can be used to read the request content source.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Stream GetContentStream();

        /// <summary>
        /// Writes the content of the content source to a provided request content writer.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Task WriteToAsync(IRequestContentWriter writer);
    }
}
