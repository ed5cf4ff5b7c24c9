using System;
using System.Runtime.CompilerServices;
using Foundation.Configuration;

namespace Foundation.Discovery
{
    using static Resources;

    public class Service : ServiceComponentBase, IService
    {
        private string _id;
        private string _name;
        private IServiceConfiguration _configuration;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Service()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Service(IServiceDiscovery discovery, IServiceDiscovery providedBy) : base(discovery, providedBy)
        {
        }

        public Guid? Id { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public string Uri { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public IServiceConfiguration Configuration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
