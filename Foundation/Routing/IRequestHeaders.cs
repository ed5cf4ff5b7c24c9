namespace Foundation.Routing
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for the headers included in a service request.
    /// </summary>
    [SuppressMessage( "Design", "CA1710", Justification = "An interface is necessary here since there isn't an appropriate class definition for the GetValues type. (NameValueCollection is incomplete for this role)" )]
    public interface IRequestHeaders : IEnumerable<KeyValuePair<string, object>>
    {
        /// <summary>
        /// Returns the value of the request header at the provided position.
        /// </summary>
        /// <param name="name">The unique name of the header</param>
        object this[string name] { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Returns the number of headers associated with the requestion.
        /// </summary>
        int Count { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Returns true if the named request header has been provided.
        /// </summary>
        /// <param name="name">The name of the header to provided.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool Contains(string name);

        /// <summary>
        /// Returns the value of the header value, or false if the request header does not exist.
        /// </summary>
        /// <param name="name">The name of the header to retrieve.</param>
        /// <param name="value">The value of the request header, if any.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryGetValue(string name, out object value);

        /// <summary>
        /// Returns the value of the header value, or false if the request header does not exist.
        /// </summary>
        /// <param name="name">The name of the header to retrieve.</param>
        /// <param name="value">The value of the request header, if any.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryGet<T>(string name, out T value);
    }
}
