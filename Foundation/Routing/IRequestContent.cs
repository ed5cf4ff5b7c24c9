namespace Foundation.Routing
{
    using Foundation.Serialization;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    /// <summary>
    /// Defines an interface for the content of a request.
    /// </summary>
    public interface IRequestContent : IRequestProperties
    {
        /// <summary>
        /// Returns true if the request content has been loaded.
        /// </summary>
        bool HasLoaded { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Loads the content associated with the request.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Task LoadAsync();

        /// <summary>
        /// Returns a collection of sources which were loaded as part of the request content.
        /// </summary>
        IRequestContentSourceCollection Sources { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns a writer which can be used to modify the request content.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IRequestContentWriter GetContentWriter();
    }
}
