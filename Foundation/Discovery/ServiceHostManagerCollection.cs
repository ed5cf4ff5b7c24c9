/*
 * Holds a service host manager's references to a discovery service, a host and a URI in private
 * fields, plus a timestamp. Discovery and Uri can only be written from outside, while Host can be
 * read by anyone but set only inside this class.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
    public partial class ServiceHostManagerCollection : IServiceHostManager
    {
        private IServiceDiscovery _discovery;
        private IServiceHost _host;
        private string _uri;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceHostManagerCollection()
        {
        }

        public IServiceDiscovery Discovery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _discovery = value;
            }
        }

        /// <summary>
        /// The getter is public, but the setter is protected, so only this class or a subclass can
        /// record the timestamp.
        /// </summary>
        public DateTime Initialized
        {
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set;
        }

        public IServiceHost Host
        {
            get
            {
                return _host;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _host = value;
            }
        }

        public string Uri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _uri = value;
            }
        }
    }
}
