/*
 * Pairs the discovery group that answered a lookup with the endpoint it chose. The endpoint comes
 * from FirstOrDefault in ServiceDiscovery, so it can be null when nothing matched. The instance
 * SetupInstance passes the stored endpoint to the static overload.
 */
namespace Foundation.Discovery
{
    public partial class ServiceEndpointManager : IServiceEndpointManager
    {
        #region Private Fields

        private IServiceDiscovery _discovery;
        private IServiceEndpoint _endpoint;

        #endregion

        #region Constructors

        public ServiceEndpointManager(IServiceDiscovery discover, IServiceEndpoint endpoint)
        {
            _discovery = discover;
            _endpoint = endpoint;
        }
        #endregion
        #region Public Properties

        #region IServiceManager Members

        public IServiceDiscovery Discovery => _discovery;

        #endregion

        #region IServiceEndpointManager Members

        public IServiceEndpoint Endpoint
        {
            get => _endpoint;
            protected set => _endpoint = value;
        }

        #endregion

        #endregion
        #region Public Methods


        /// <summary>
        /// Virtual, so a subclass can change how an instance is set up without changing the static
        /// overload.
        /// </summary>
        public virtual void SetupInstance(object instance)
        {
            SetupInstance(instance, _endpoint);
        }

        public static void SetupInstance(object instance, IServiceEndpoint endpoint)
        {

        }

        #endregion
    }
}
