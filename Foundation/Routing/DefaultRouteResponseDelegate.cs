namespace Foundation.Routing
{
    using System.Threading.Tasks;

    /// <summary>
    /// Defines a delegate used to process routing requests.
    /// </summary>
    /// <param name="context">The context of the operation being performed.</param>
    public delegate Task<RouteResponseOutcome> DefaultRouteResponseDelegate(IRouteProcessorContext context);
}
