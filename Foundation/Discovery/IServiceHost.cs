using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    /// <summary>
    /// Service interface implemented by applications that have their remoting layer registered.
    /// </summary>
    public interface IServiceHost
    {
        /// <summary>
        /// Gets the URI.
        /// </summary>
        /// <value>The host's URI.</value>
        string Uri { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets a flag indicating whether the host is local.
        /// </summary>
        bool IsLocal { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the host's configuration.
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
        IServiceHost Copy();
    }
}
