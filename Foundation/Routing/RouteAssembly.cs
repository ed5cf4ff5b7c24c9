/*
 * Holds the settings for registering controller routes from an assembly: the assembly, whether
 * undefined controllers are included, the default controller scope and the controller list.
 * RegisterRoutes turns a scope choice into one registration call that carries a pair of scheme
 * collections for each scheme kind. Both RegisterTo overloads are virtual and do nothing here.
 */
namespace Foundation.Routing
{
    using System;
    using System.Reflection;

    public class RouteAssembly
    {
        private Assembly _controllerAssembly;
        /// <summary>
        /// Null leaves this setting unspecified, which is distinct from false.
        /// </summary>
        private bool? _includeUndefinedControllers;
        private RouteControllerScope _controllerDefaults;
        private RouteTypeControllerCollection _controllers;

        public Assembly ControllerAssembly
        {
            get => _controllerAssembly;
            set => _controllerAssembly = value;
        }

        public bool? IncludeUndefinedControllers
        {
            get => _includeUndefinedControllers;
            set => _includeUndefinedControllers = value;
        }

        public RouteControllerScope ControllerDefaults
        {
            get => _controllerDefaults;
            set => _controllerDefaults = value;
        }

        public RouteTypeControllerCollection Controllers
        {
            get => _controllers;
            set => _controllers = value;
        }

        public virtual void RegisterTo(IRouteRegistration registration)
        {
        }

        public virtual void RegisterTo(IRouteRegistration registration, RouteUriCollection hosts)
        {
        }

        protected virtual void RegisterRoutes(IRouteRegistration registration, Type type, RouteControllerScope packageScope, RouteControllerScope localScope = null)
        {
            void Register(RouteControllerScope scope, RouteControllerScope intersectScope)
            {
                // Five (scope, intersect) pairs are passed in a fixed order: read, save, search,
                // unlock and update schemes.
                registration.RegisterRoutesFor(type, (scope.ReadSchemes, intersectScope.ReadSchemes), (scope.SaveSchemes, intersectScope.SaveSchemes), (scope.SearchSchemes, intersectScope.SearchSchemes), (scope.UnlockSchemes, intersectScope.UnlockSchemes), (scope.UpdateSchemes, intersectScope.UpdateSchemes));
            }

            // A local scope takes priority and is paired with itself, so the package scope and the
            // defaults are ignored.
            if (localScope != null)
            {
                Register(localScope, localScope);
                return;
            }

            // Without a local scope, the package scope, or the defaults when it is null, is paired
            // with the assembly defaults. The defaults fall back to a new RouteControllerScope
            // when none are set.
            var defaultController = _controllerDefaults ?? new RouteControllerScope();
            Register(packageScope ?? defaultController, defaultController);
        }
    }
}
