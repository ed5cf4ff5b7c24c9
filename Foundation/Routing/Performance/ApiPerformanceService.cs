/*
 * Keeps the route environment given at construction for the service tagged with route
 * api/performance.
 */
namespace Foundation.Routing.Performance
{
    [Api("api/performance")]
    public class ApiPerformanceService : IApiPerformanceService
    {
        private IRouteEnvironment _environment;

        public ApiPerformanceService(IRouteEnvironment environment)
        {
            Environment = environment;
        }

        public IRouteEnvironment Environment
        {
            get
            {
                return _environment;
            }
            // Private, so outside code can't replace it; null is stored unchecked.
            private set
            {
                _environment = value;
            }
        }
    }
}
