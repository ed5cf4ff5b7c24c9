using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Interface which provides discovery with component information.
    /// </summary>
    public interface IDiscoverableComponent
    {
        /// <summary>
        /// Gets the component type.
        /// </summary>
        /// <value>The common type.</value>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetComponentType();

        /// <summary>
        /// Gets the component uri.
        /// </summary>
        /// <value>The uniform resource identifier of the component.</value>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetComponentUri();
    }
}
