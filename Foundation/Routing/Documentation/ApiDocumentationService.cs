/*
 * Documentation service exposed under the route prefix api/documentation; it extends the message
 * documentation service with a route environment and a step that appends controller operations.
 */
using Foundation.Routing.Tables;
using Foundation.Serialization.Documentation;
using System;

namespace Foundation.Routing.Documentation
{
    [Api("api/documentation")]
    public partial class ApiDocumentationService : MessageDocumentationService, IApiDocumentationService, IMessageDocumentationService
    {
        private IRouteEnvironment _environment;

        public IRouteEnvironment Environment
        {
            get
            {
                return _environment;
            }
            protected set
            {
                _environment = value;
            }
        }

        /// <summary>
        /// Adds the controller's operations to the given service documentation by forwarding to
        /// AppendOperationsTo.
        /// </summary>
        private void AppendOperations(ServiceDocumentation service, IRouteController controller)
        {
            AppendOperationsTo(service, controller);
        }
    }
}
