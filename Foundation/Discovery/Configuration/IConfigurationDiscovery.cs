namespace Foundation.Discovery.Configuration
{
    using Foundation.Serialization;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for a service which returns service discovery information.
    /// </summary>
    [DataObject( TypeField = "type", DefaultType = typeof( ConfigurationDiscovery ) )]
    public interface IConfigurationDiscovery : IServiceDiscovery
    {
        /// <summary>
        /// Returns the configuration for an a microservices.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        ConfigurationServiceMap GetConfiguration();
    }
}
