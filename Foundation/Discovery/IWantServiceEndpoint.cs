using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface representing a requested endpoint.
    /// </summary>
    public interface IWantServiceEndpoint
    {
        /// <summary>
        /// Applies the service endpoint.
        /// </summary>
        /// <param name="endpoint">The endpoint.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ForServiceEndpoint(IServiceEndpoint endpoint);
    }
}
