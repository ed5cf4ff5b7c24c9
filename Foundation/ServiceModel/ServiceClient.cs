using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Foundation.Discovery;

namespace Foundation.ServiceModel
{
    /// <summary>
    /// Implements a generic service client supported by Foundation that allows service disvovery using Foundation's Discovery service.
    /// </summary>
    public class ServiceClient<TService> : IDependencyContainer where TService : class
    {
        private Func<Task<TService>> _behavior;
        private IServiceClientEvents _events;
        private IServiceClientAsyncEvents _asyncEvents;

        /// <summary>
        /// Instantiate a new instance of a service client bound to a service contract, its name and version, which will discover instances of the service
        /// </summary>
        /// <param name="service">The name of the service, defaults to the service contract's name</param>
        /// <param name="version">the version of the service</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceClient(string service = null, string version = null)
        {
            _behavior = () => (service == null && version == null ? AppScope.Resolve<ServiceDiscovery<TService>>() : new ServiceDiscovery<TService>(service, version)).Load().ChooseOne();
        }

        /// <summary>
        /// Instantiate a new instance of a service client bound to a service contract, its name and version, which will discover instances of the service
        /// </summary>
        /// <param name="context">The discovery context that can be used to add service hosting locations to the discovery context loader</param>
        /// <param name="service">The name of the service, defaults to the service contract's name</param>
        /// <param name="version">the version of the service</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceClient(IDiscoveryLoadContext context, string service = null, string version = null)
        {
            var discovery = new ServiceDiscovery<TService>(context, service, version);
            _behavior = () =>
            {
                return discovery.Load().ChooseOne();
            };
        }

        /// <summary>
        /// Instantiate a new instance of a service client bound to a service discovery
        /// </summary>
        /// <param name="discovery">The service discovery component that detects service hosted on a Foundation's Discovery Service</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceClient(ServiceDiscovery<TService> discovery)
        {
            _behavior = () =>
            {
                return discovery.Load().ChooseOne();
            };
        }

        /// <summary>
        /// Instantiate a new instance of a service client bound to a behavior contract instance directly
        /// </summary>
        /// <param name="behavior">The behavior come from a locally scoped component</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceClient(TService behavior)
        {
            _behavior = () => Task.FromResult(behavior);
        }

        /// <summary>
        /// Instantiate a new instance of a service client bound to a behavior contract instance directly
        /// </summary>
        /// <param name="behavior">The behavior come from a locally scoped component</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceClient(Func<Task<TService>> behavior)
        {
            _behavior = behavior;
        }

        /// <summary>
        /// Gets a function or lambda expression a service contract instance directly to manage its tasks execution
        /// </summary>
        protected Func<Task<TService>> Behavior
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _behavior = value; }
        }

        /// <summary>
        /// Gets or set an instance of <see cref="IServiceClientEvents"/> to be used for intercepting events
        /// </summary>
        public IServiceClientEvents Events
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _events = value; }
        }

        /// <summary>
        /// Gets or sets an instance of <see cref="IServiceClientAsyncEvents"/> to be used for intercepting events asynchronously
        /// </summary>
        public IServiceClientAsyncEvents AsyncEvents
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _asyncEvents = value; }
        }

        /// <summary>
        /// Setup the pipeline of service client event handlers for a specific behavior
        /// </summary>
        /// <param name="behavior">The service behavior</param>
        /// <param name="syncEvents">A <see cref="IServiceClientEvents"/> service client event handler</param>
        /// <param name="asyncEvents">A <see cref="IServiceClientAsyncEvents"/> service client event handler</param>
        /// <param name="sync">The list of synchronous event hnadlers</param>
        /// <param name="async">The list of asynchronous event handlers</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetupHandlers(TService behavior, IServiceClientEvents syncEvents, IServiceClientAsyncEvents asyncEvents, out IList<IServiceClientEvents> sync, out IList<IServiceClientAsyncEvents> @async)
        {
            var sync1 = new List<IServiceClientEvents>();
            var async1 = new List<IServiceClientAsyncEvents>();

            if (behavior is IServiceClientEvents)
                sync1.Add((IServiceClientEvents)behavior);
            if (behavior is IServiceClientAsyncEvents)
                async1.Add((IServiceClientAsyncEvents)behavior);
            if (syncEvents != null)
                sync1.Add(syncEvents);
            if (asyncEvents != null)
                async1.Add(asyncEvents);

            sync = sync1;
            async = async1;
        }
    }
}
