/*
 * Gives route event handlers a view of the route processor context. Every property reads from the
 * wrapped context and every setter writes straight through to it, so a change one handler makes is
 * seen by later handlers and by the processing that follows.
 */
using System;

namespace Foundation.Routing.Events
{
    public class RouteEventContext : IRouteEventContext
    {
        private readonly RouteProcessorContext _context;

        /// <summary>
        /// Internal, so only code inside this assembly can wrap a processor context.
        /// </summary>
        internal RouteEventContext(RouteProcessorContext context)
        {
            _context = context;
        }

        public IRouteEnvironment Environment
        {
            get => _context.Environment;
        }

        public IRouteRequest Request
        {
            get => _context.Request;
        }

        public IRouteResponse Response
        {
            get => _context.Response;
        }

        public Foundation.Discovery.IDependencyManager Dependencies
        {
            get => _context.Dependencies;
        }

        /// <summary>
        /// Writable, so a handler can set or clear the fault flag on the shared processor context.
        /// </summary>
        public bool IsFaulted
        {
            get => _context.IsFaulted;
            set
            {
                _context.IsFaulted = value;
            }
        }

        public Exception ExceptionRaised
        {
            get => _context.ExceptionRaised;
            set
            {
                _context.ExceptionRaised = value;
            }
        }

        public IRouteBehavior Behavior
        {
            get => _context.Behavior;
            set
            {
                _context.Behavior = value;
            }
        }

        public IRequestProperties AdditionalContent
        {
            get => _context.AdditionalContent;
            set
            {
                _context.AdditionalContent = value;
            }
        }

        public object ControllerInstance
        {
            get => _context.ControllerInstance;
            set
            {
                _context.ControllerInstance = value;
            }
        }

        public bool WasHalted { get => _context.WasHalted; }

        /// <summary>
        /// Forwards to the processor context; WasHalted then reports the state that context keeps.
        /// </summary>
        public void Halt()
        {
            _context.Halt();
        }
    }
}
