using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface representing a requested service configuration.
    /// </summary>
    public interface IWantServiceConfiguration
    {
        /// <summary>
        /// Applies the service configuration.
        /// </summary>
        /// <param name="config">The configuration.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ApplyServiceConfiguration(IServiceConfiguration config);
    }
}
