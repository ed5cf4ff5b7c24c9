namespace Foundation.Geography.Net
{
    /// <summary>
    /// Defines an enumeration of the different types of networks which can be registered.
    /// </summary>
    public enum NetworkType
    {
        /// <summary>
        /// Indicates the network type is not known.
        /// </summary>
        Unknown,
        /// <summary>
        /// Indicates an the network is anonymous and cannot be used for identification.
        /// </summary>
        Anonymous,
        /// <summary>
        /// Indicates the the network is public accessible on the Internet.
        /// </summary>
        Public,
        /// <summary>
        /// Indicates the network is private within an internal network.
        /// </summary>
        Private,
        /// <summary>
        /// Indicates the the network is publicly accessible within a domain.
        /// </summary>
        Domain,
        /// <summary>
        /// Indicates the network is publicly accessible only on the local device.
        /// </summary>
        Local
    }
}
