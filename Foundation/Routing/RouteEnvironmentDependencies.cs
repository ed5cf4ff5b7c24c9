/*
 * A dependency source bound to one route environment. The constructor stores the environment as
 * given, with no null check, in a readonly field that cannot be replaced later.
 */
using Foundation.Dependencies;
using Foundation.Discovery;

namespace Foundation.Routing
{
    public partial class RouteEnvironmentDependencies : IDependencySource
    {
        #region Fields
        private readonly IRouteEnvironment _environment;
        #endregion
        #region Constructors
        public RouteEnvironmentDependencies(IRouteEnvironment environment)
        {
            this._environment = environment;
        }
        #endregion
    }
}
