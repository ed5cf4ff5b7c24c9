namespace Foundation.Http
{
    /// <summary>
    /// Defines an enumeration of HTTP response classes.
    /// </summary>
    public enum HttpResponseClass
    {
        /// <summary>
        /// Indicates the response class is not known.
        /// </summary>
        Unknown,
        /// <summary>
        /// Indicates the response can be described as successful.
        /// </summary>
        Success,
        /// <summary>
        /// Indicates the response can be described as informational.
        /// </summary>
        Informational,
        /// <summary>
        /// Indicates the response can be described as a redirection.
        /// </summary>
        Redirection,
        /// <summary>
        /// Indicates the response can be described as a client error.
        /// </summary>
        ClientError,
        /// <summary>
        /// Indicates the response can be described as a server error.
        /// </summary>
        ServerError
    }
}
