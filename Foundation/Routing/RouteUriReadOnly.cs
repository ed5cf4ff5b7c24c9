/*
 * A serializable route address with optional scheme, host, port, path and priority, read through
 * IRouteUri; only this assembly or a subclass can set its values.
 */
namespace Foundation.Routing
{
    using Foundation.Serialization;

    [DataObject("route_uri_readonly")]
    public class RouteUriReadOnly : IRouteUri
    {
        /// <summary>
        /// Internal, so outside code gets instances only from this assembly.
        /// </summary>
        internal RouteUriReadOnly()
        {
        }

        [DataProperty("host")]
        public string Host { get; protected internal set; }

        [DataProperty("path")]
        public string Path { get; protected internal set; }

        [DataProperty("port")]
        public int? Port { get; protected internal set; }

        [DataProperty("priority")]
        public int? Priority { get; protected internal set; }

        [DataProperty("scheme")]
        public string Scheme { get; protected internal set; }
    }
}
