using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Service interface implemented by applications that have their remoting layer registered.
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// Gets the URI of this service.
        /// </summary>
        /// <value>The service's URI.</value>
        string Uri { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the name of the service.
        /// </summary>
        /// <value>The service's name.</value>
        string Name { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the service's configuration.
        /// </summary>
        IServiceConfiguration Configuration { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Determines whether this instance has changed.
        /// </summary>
        /// <returns>True if changed, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ComponentUpdate HasChanged();

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>A copy of the current instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IService Copy();
    }
}
