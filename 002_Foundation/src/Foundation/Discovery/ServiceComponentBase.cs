using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    using static Resources;

    public abstract class ServiceComponentBase
    {
        private IServiceDiscovery _discovery;
        private IServiceDiscovery _providedBy;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ServiceComponentBase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ServiceComponentBase(IServiceDiscovery discovery, IServiceDiscovery providedBy)
        {
        }

        public DateTime Initialized { [MethodImpl(MethodImplOptions.NoInlining)] protected set { } }

        public IServiceDiscovery Discovery { [MethodImpl(MethodImplOptions.NoInlining)] protected set { } }

        public IServiceDiscovery ProvidedBy { [MethodImpl(MethodImplOptions.NoInlining)] protected set { } }

        public TimeSpan ReviewInterval { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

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
