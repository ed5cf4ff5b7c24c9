/*
 * Gives every discovered component the discovery instance it belongs to, the one that provided it,
 * a creation timestamp and a review interval.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    using static Resources;

    public abstract partial class ServiceComponentBase
    {
        private IServiceDiscovery _discovery;
        private IServiceDiscovery _providedBy;

        /// <summary>
        /// Subclasses' parameterless constructors run this one, which leaves Discovery and
        /// ProvidedBy null and Initialized at its default value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ServiceComponentBase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ServiceComponentBase(IServiceDiscovery discovery, IServiceDiscovery providedBy)
        {
            // Stamps the time in UTC so it does not shift with the local time zone.
            Discovery = discovery; ProvidedBy = providedBy; Initialized = DateTime.UtcNow;
        }

        /// <summary>
        /// Protected setters mean only this class and its subclasses can change these values.
        /// </summary>
        public DateTime Initialized { get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }

        public IServiceDiscovery Discovery { get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }

        public IServiceDiscovery ProvidedBy { get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }

        public TimeSpan ReviewInterval { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void UpdateNextReview()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(ServiceComponentBase destination)
        {
        }
    }
}
