/*
 * Holds the lowercase scheme names used for routing: "http", "https", "ws" and "wss". They are set
 * once when the class is first used.
 */
namespace Foundation.Routing
{
    public static class TransportSchemes
    {
        public static readonly string Http;
        public static readonly string SecureHttp;
        public static readonly string WebSocket;
        public static readonly string SecureWebSocket;

        static TransportSchemes()
        {
            TransportSchemes.Http = "http";
            TransportSchemes.SecureHttp = "https";
            TransportSchemes.WebSocket = "ws";
            TransportSchemes.SecureWebSocket = "wss";
        }
    }
}
