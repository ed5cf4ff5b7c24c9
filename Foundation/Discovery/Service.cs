/*
 * Describes a discovered service by identity, URI, name and configuration; discovery references
 * and creation time come from the shared base class.
 */
using System;
using System.Runtime.CompilerServices;
using Foundation.Configuration;

namespace Foundation.Discovery
{
    using static Resources;

    public partial class Service : ServiceComponentBase, IService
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

        public Guid? Id { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Uri { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Name { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// The getter is public and the setter has no guard, so any caller can replace the whole
        /// configuration object.
        /// </summary>
        public IServiceConfiguration Configuration
        {
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
