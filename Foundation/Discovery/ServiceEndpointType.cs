namespace Foundation.Discovery
{
    /// <summary>
    /// Enum representing service endpoint types.
    /// </summary>
    public enum ServiceEndpointType
    {
        /// <summary>
        /// A division endpoint.
        /// </summary>
        Default,

        /// <summary>
        /// A host specific endpoint.
        /// </summary>
        HostSpecific
    }
}
