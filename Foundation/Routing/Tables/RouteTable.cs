/*
 * Discovers controllers from types marked with the Api attribute, locks each one with a shared
 * lock manager, and sorts the route behaviors they register into an unspecified-scheme table or
 * into scheme tables keyed https and http. LockEntries gathers and locks controllers and shares
 * the list with the documentation service, and Unlock releases the lock tokens. RegisterController
 * feeds each registered behavior to RegisterRoute, which needs Unspecified and Schemes assigned
 * first.
 */
using Foundation.Routing.Documentation;
using Foundation.Routing.Events;
using System;
using System.Collections.Generic;

namespace Foundation.Routing.Tables
{
    public class RouteTable
        : IRouteTable
    {
        private List<IRouteController> _controllers;

        private RouteUriCollection _hosts;

        private IRouteEnvironment _environment;

        private RouteSchemeTable _unspecified;

        /// <summary>
        /// Keyed by the literal strings https and http; each table is created by the first route
        /// for its scheme.
        /// </summary>
        private Dictionary<string, RouteSchemeTable> _schemes;

        private LockRemovalManager _lockManager;

        private object _syncRoot = new object();

        private List<ILockRemovalToken> _locks;

        /// <summary>
        /// Only the environment is set here; Hosts, Unspecified and Schemes stay null until
        /// assigned.
        /// </summary>
        public RouteTable(IRouteEnvironment environment)
        {
            Environment = environment;
        }

        public bool IsLocked
        {
            get
            {
                return false;
            }
        }

        public RouteUriCollection Hosts
        {
            get
            {
                return _hosts;
            }
            protected internal set
            {
                _hosts = value;
            }
        }

        public IRouteEnvironment Environment
        {
            get
            {
                return _environment;
            }
            protected internal set
            {
                _environment = value;
            }
        }

        internal RouteSchemeTable Unspecified
        {
            get
            {
                return _unspecified;
            }
            set
            {
                _unspecified = value;
            }
        }

        internal Dictionary<string, RouteSchemeTable> Schemes
        {
            get
            {
                return _schemes;
            }
            set
            {
                _schemes = value;
            }
        }

        private void LockEntries()
        {
            _locks = new List<ILockRemovalToken>();
            _controllers = new List<IRouteController>();
            _lockManager = new LockRemovalManager();
            // Scans every exported type that carries ApiAttribute, across all assemblies loaded in
            // the current domain.
            foreach (Type item in ReflectionHelper.GetExportedTypes<ApiAttribute>(AppDomain.CurrentDomain.GetAssemblies()))
            {
                object serviceOrNull = DependencyInjectionHelper.GetServiceOrNull(DependencyInjectionHelper.Services, item);
                // A registered service instance is used before constructing a new one; a resolved
                // service that does not implement IRouteController makes the cast throw
                // InvalidCastException.
                IRouteController controller = serviceOrNull == null ? ActivatorEx.CreateInstance<IRouteController>(item) : (IRouteController)serviceOrNull;
                if (controller != null)
                {
                    _controllers.Add(controller);
                    _locks.Add(controller.Lock(_lockManager));
                }
            }
            // With no controllers locked, the manager is dropped. Otherwise the controller list
            // goes to the documentation service, but only when the resolved service is an
            // ApiDocumentationService, since the as cast yields null for any other type.
            if (_locks.Count == 0)
            {
                _lockManager = null;
            }
            else
            {
                ApiDocumentationService apiDocumentationService = DependencyInjectionHelper.GetServiceOrNull(DependencyInjectionHelper.Services, typeof(IApiDocumentationService)) as ApiDocumentationService;
                if (apiDocumentationService != null)
                {
                    apiDocumentationService.Controllers = _controllers;
                }
            }
        }

        /// <summary>
        /// Removes each token and clears the list, so a second call does nothing; the controller
        /// list and lock manager are kept.
        /// </summary>
        private void Unlock()
        {
            if (_locks != null)
            {
                foreach (ILockRemovalToken item in _locks)
                {
                    item.Remove();
                }
                _locks = null;
            }
        }

        private void RegisterController(IRouteController controller)
        {
            // Event hooks are registered only for default-layer controllers, and only while a
            // default registry exists. One IOnRouteStarting match is enough, and Register then
            // adds the controller to every hook list it implements.
            if (controller.Layer == default && RouteEvents.Default != null)
            {
                foreach (Type type in TypeConvertHelper.GetTypes(controller.GetType()))
                {
                    if (type.IsInterfaceAssigned<IOnRouteStarting>())
                    {
                        RouteEvents.Default.Register(controller);
                        break;
                    }
                }
            }
            // Every behavior in every registration list is passed on, so a behavior listed under
            // several keys is processed once per list.
            foreach (List<IRouteBehavior> value in controller.Registrations.Values)
            {
                foreach (IRouteBehavior item in value)
                {
                    RegisterRoute(item);
                }
            }
        }

        private void RegisterRoute(IRouteBehavior route)
        {
            // Behaviors whose Handling is the default value are not placed in any table.
            if (route.Handling != default)
            {
                bool flag;
                bool flag2;
                // Membership in the controller's unspecified list takes priority: such a route
                // goes only to the Unspecified table, and it is dropped when that table is null.
                if (route.Controller.Registrations["unspecified"].Contains(route))
                {
                    if (Unspecified != null)
                    {
                        Unspecified.Add(route);
                    }
                }
                else
                {
                    // The https table applies when the controller's scheme is Unspecified or Https
                    // and the route is listed under https; http is checked separately below. A
                    // controller with scheme Unspecified and a route listed under both keys lands
                    // in both tables, while a controller with scheme Http skips https.
                    if (route.Controller.Scheme == RouteScheme.Unspecified)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = route.Controller.Scheme == RouteScheme.Https;
                    }
                    if (flag)
                    {
                        if (route.Controller.Registrations["https"].Contains(route))
                        {
                            RouteSchemeTable routeSchemeTable;
                            if (!Schemes.TryGetValue("https", out routeSchemeTable))
                            {
                                // A new scheme table takes the supported verbs of the controller
                                // whose route arrives first.
                                routeSchemeTable = new RouteSchemeTable(route.Controller.SupportedMethodVerbs);
                                routeSchemeTable.Scheme = "https";
                                Schemes["https"] = routeSchemeTable;
                            }
                            routeSchemeTable.Add(route);
                        }
                    }
                    {
                        if (route.Controller.Scheme == RouteScheme.Unspecified)
                        {
                            flag2 = true;
                        }
                        else
                        {
                            flag2 = route.Controller.Scheme == RouteScheme.Http;
                        }
                        if (flag2 && route.Controller.Registrations["http"].Contains(route))
                        {
                            RouteSchemeTable routeSchemeTable2;
                            if (!Schemes.TryGetValue("http", out routeSchemeTable2))
                            {
                                routeSchemeTable2 = new RouteSchemeTable(route.Controller.SupportedMethodVerbs);
                                routeSchemeTable2.Scheme = "http";
                                Schemes["http"] = routeSchemeTable2;
                            }
                            routeSchemeTable2.Add(route);
                        }
                    }
                }
            }
        }
    }
}
