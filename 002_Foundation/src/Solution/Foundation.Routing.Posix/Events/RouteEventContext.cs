using System;

namespace Foundation.Routing.Events
{
    public class RouteEventContext : IRouteEventContext
    {
        private readonly RouteProcessorContext _context;

        internal RouteEventContext(RouteProcessorContext context)
        {
            _context = context;
        }

        public IRouteEnvironment Environment
        {
            get;
        }

        public IRouteRequest Request
        {
            get;
        }

        public IRouteResponse Response
        {
            get;
        }

        public Foundation.Discovery.IDependencyManager Dependencies
        {
            get;
        }

        public bool IsFaulted
        {
            set
            {
            }
        }

        public Exception ExceptionRaised
        {
            set
            {
            }
        }

        public IRouteBehavior Behavior
        {
            set
            {
            }
        }

        public IRequestProperties AdditionalContent
        {
            set
            {
            }
        }

        public object ControllerInstance
        {
            set
            {
            }
        }

        public bool WasHalted { get; }

        public void Halt()
        {
        }
    }
}
