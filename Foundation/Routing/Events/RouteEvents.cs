/*
 * Central registry of route lifecycle hooks. Register sorts an object into one list for each hook
 * interface it implements, and each On method passes a context to every handler in the matching
 * list. The static constructor builds one shared instance and exposes it as Default, while the
 * public constructor allows separate registries. The class itself implements every hook interface,
 * so it can be handed over wherever a single handler is expected.
 */
using System.Collections.Generic;

namespace Foundation.Routing.Events
{
    public partial class RouteEvents : IRouteEvents, IOnRouteStarting, IOnRouteDiscovered, IOnActionExecuting, IOnActionExecuted, IOnRenderExecuting, IOnRenderExecuted, IOnRouteException
    {
        /// <summary>
        /// Set once, by the static constructor, when the type is first used.
        /// </summary>
        private static RouteEvents _default;

        private readonly LockRemovalManager _lockManager = new LockRemovalManager();

        /// <summary>
        /// One list per hook; handlers run in list order.
        /// </summary>
        private readonly List<IOnRouteStarting> _starting = new List<IOnRouteStarting>();

        private readonly List<IOnRouteDiscovered> _discovered = new List<IOnRouteDiscovered>();

        private readonly List<IOnActionExecuting> _actionExecuting = new List<IOnActionExecuting>();

        private readonly List<IOnActionExecuted> _actionExecuted = new List<IOnActionExecuted>();

        private readonly List<IOnRenderExecuting> _renderExecuting = new List<IOnRenderExecuting>();

        private readonly List<IOnRenderExecuted> _renderExecuted = new List<IOnRenderExecuted>();

        private readonly List<IOnRouteException> _exception = new List<IOnRouteException>();

        static RouteEvents()
        {
            Default = new RouteEvents();
        }

        public RouteEvents()
        {
        }

        public static RouteEvents Default
        {
            get
            {
                return _default;
            }
            private set
            {
                _default = value;
            }
        }

        /// <summary>
        /// Constant false; the property does not consult the lock manager field.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Tests each of the seven interfaces separately instead of stopping at the first match, so
        /// an object implementing both IOnActionExecuting and IOnRouteException joins both lists.
        /// An object implementing none of them is ignored, and null fails every is test, so it is
        /// ignored too.
        /// </summary>
        public void Register(object instance)
        {
            if (instance is IOnRouteStarting)
            {
                _starting.AddOrReplace((IOnRouteStarting)instance);
            }
            if (instance is IOnRouteDiscovered)
            {
                _discovered.AddOrReplace((IOnRouteDiscovered)instance);
            }
            if (instance is IOnActionExecuting)
            {
                _actionExecuting.AddOrReplace((IOnActionExecuting)instance);
            }
            if (instance is IOnActionExecuted)
            {
                _actionExecuted.AddOrReplace((IOnActionExecuted)instance);
            }
            if (instance is IOnRenderExecuting)
            {
                _renderExecuting.AddOrReplace((IOnRenderExecuting)instance);
            }
            if (instance is IOnRenderExecuted)
            {
                _renderExecuted.AddOrReplace((IOnRenderExecuted)instance);
            }
            if (instance is IOnRouteException)
            {
                _exception.AddOrReplace((IOnRouteException)instance);
            }
        }

        /// <summary>
        /// Calls each starting handler with the same context; an exception thrown by one handler
        /// propagates and skips the handlers after it.
        /// </summary>
        public void OnRouteStarting(IRouteEventContext context)
        {
            foreach (IOnRouteStarting item in _starting)
            {
                item.OnRouteStarting(context);
            }
        }

        public void OnRouteDiscovered(IRouteEventContext context)
        {
            foreach (IOnRouteDiscovered item in _discovered)
            {
                item.OnRouteDiscovered(context);
            }
        }

        public void OnActionExecuting(IRouteEventContext context)
        {
            foreach (IOnActionExecuting item in _actionExecuting)
            {
                item.OnActionExecuting(context);
            }
        }

        public void OnActionExecuted(IRouteEventContext context)
        {
            foreach (IOnActionExecuted item in _actionExecuted)
            {
                item.OnActionExecuted(context);
            }
        }

        public void OnRenderExecuting(IRouteEventContext context)
        {
            foreach (IOnRenderExecuting item in _renderExecuting)
            {
                item.OnRenderExecuting(context);
            }
        }

        public void OnRenderExecuted(IRouteEventContext context)
        {
            foreach (IOnRenderExecuted item in _renderExecuted)
            {
                item.OnRenderExecuted(context);
            }
        }

        /// <summary>
        /// Dispatches route exceptions the same way, so a handler that throws here is not caught by
        /// this method either.
        /// </summary>
        public void OnRouteException(IRouteEventContext context)
        {
            foreach (IOnRouteException item in _exception)
            {
                item.OnRouteException(context);
            }
        }
    }
}
