namespace Foundation.Routing
{
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    /// <summary>
    /// Defines an interface for results obtained from actions.
    /// </summary>
    public interface IActionResult
    {
        /// <summary>
        /// Executes the result of the invocation.
        /// </summary>
        /// <param name="context">The context of the routing action.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<RouteResponseOutcome> ExecuteResultAsync(IRouteProcessorContext context);
    }
}
